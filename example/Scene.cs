/*
 * Runs the scripts from the console. Each name:price argument becomes a biom, and the biom list is
 * set into a new BiomController's private _Bioms by reflection. Each input line of left, right or
 * unlock steps or unlocks the biom. The state then updates, and the biom's name, price, lock and
 * wall indices print. At end of input the state is frozen, unfrozen and finished.
 */
#:project ../src
// Does Unity's part for the scripts.
using System.Reflection;
using Common.Managers.States;
using UnityEngine;

GameObject biomObject = new GameObject();
// An argument without a colon throws at index [1].
BiomController.BiomInfo[] bioms = args.Select(arg => new BiomController.BiomInfo { Name = arg.Split(':')[0],
	Price = int.Parse(arg.Split(':')[1]), TopWalls = new[] { new GameObject(), new GameObject() },
	Leftwalls = new[] { new GameObject(), new GameObject() } }).ToArray();
typeof(BiomController).GetField("_Bioms", BindingFlags.Instance | BindingFlags.NonPublic)!
	.SetValue(biomObject.AddComponent<BiomController>(), bioms);
biomObject.AddComponent<DontDestroy>();
Console.WriteLine("kept across loads: " + biomObject.KeptAcrossLoads);

BlankState state = new BlankState();
state.StartState(new StartParameter());
string? press;
while ((press = Console.ReadLine()) != null)
{
	BiomController biom = BiomController.Instance;
	switch (press)
	{
		case "left": biom.ChangeBiomLeft(); break;
		case "right": biom.ChangeBiomRight(); break;
		case "unlock": biom.Unlocked = true; break;
	}
	state.UpdateState();
	BiomController.BiomInfo current = bioms.First(info => info.Name == biom.BiomName);
	Console.WriteLine($"{biom.BiomName} price {biom.BiomPrice} unlocked {biom.Unlocked}, walls top "
		+ $"{Array.IndexOf(current.TopWalls, biom.GetTopWall())} left {Array.IndexOf(current.Leftwalls, biom.GetLeftWall())}");
}
state.FreezeState();
state.UnfreezeState();
state.FinishState();
