/*
 * Checks BiomController through the UnityEngine stub. Stepping wraps across the two bioms, and the
 * name and price follow the step. Only the first biom starts unlocked. Walls come from the current
 * biom, with the first top wall favoured. DontDestroy flags its object, and a Node's status reads
 * SUCCESS until Update changes it. The constructor builds a fresh controller for each test.
 */
using System.Linq;
using System.Reflection;
using Common.BehaviourTrees;
using UnityEngine;
using Xunit;

public class ScriptTests
{
	/// <summary>
	/// Forest costs 0 and Desert 150, which is the index times 150. Each biom has two top walls and
	/// one left wall.
	/// </summary>
	private readonly BiomController.BiomInfo[] _Bioms = new[] { "Forest", "Desert" }.Select((name, i) => new BiomController.BiomInfo
		{ Name = name, Price = i * 150, TopWalls = new[] { new GameObject(), new GameObject() }, Leftwalls = new[] { new GameObject() } }).ToArray();
	private readonly BiomController _Controller;

	public ScriptTests()
	{
		// Empty before the first Awake loads it.
		System.IO.File.Delete("PlayerPrefs.txt");
		_Controller = new GameObject().AddComponent<BiomController>();
		// The field is filled after AddComponent, so the stub's Awake has already run without
		// these bioms.
		typeof(BiomController).GetField("_Bioms", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_Controller, _Bioms);
	}

	[Fact]
	public void StepsWrapBothWaysAndNameAndPriceFollow()
	{
		// Stepping left from the first of two bioms wraps to Desert.
		_Controller.ChangeBiomLeft();
		Assert.Equal("Desert", _Controller.BiomName);
		Assert.Equal(150, _Controller.BiomPrice);
		_Controller.ChangeBiomRight();
		Assert.Equal("Forest", _Controller.BiomName);
	}

	[Fact]
	public void FirstBiomIsUnlockedAndAnotherOnlyOnceSet()
	{
		Assert.True(_Controller.Unlocked);
		_Controller.ChangeBiomRight();
		Assert.False(_Controller.Unlocked);
		_Controller.Unlocked = true;
		Assert.True(_Controller.Unlocked);
	}

	[Fact]
	public void WallsComeFromTheCurrentBiomTheFirstMostOften()
	{
		_Controller.ChangeBiomRight();
		GameObject[] tops = Enumerable.Range(0, 1000).Select(i => _Controller.GetTopWall()).ToArray();
		Assert.All(tops, wall => Assert.Contains(wall, _Bioms[1].TopWalls));
		// 85% expected
		Assert.InRange(tops.Count(wall => wall == _Bioms[1].TopWalls[0]), 700, 990);
		Assert.All(Enumerable.Range(0, 100).Select(i => _Controller.GetLeftWall()), wall => Assert.Contains(wall, _Bioms[1].Leftwalls));
	}

	[Fact]
	public void DontDestroyKeepsItsObject()
	{
		GameObject kept = new GameObject();
		kept.AddComponent<DontDestroy>();
		Assert.True(kept.KeptAcrossLoads);
	}

	private class RunningNode : Node
	{
		public override void Update()
		{
			status = Status.RUNNING;
		}
	}

	[Fact]
	public void NodeReadsSucceededUntilItsUpdateSetsAnother()
	{
		Node node = new RunningNode();
		// SUCCESS is the first member of Status.
		Assert.Equal(Status.SUCCESS, node.status);
		node.Update();
		Assert.Equal(Status.RUNNING, node.status);
	}
}
