/*
 * Holds the biome configurations, a selected index and a static Instance set on Awake; name, price
 * and unlock state all read the entry at that index. Unlock flags live in PlayerPrefs under "Biom"
 * plus the index, the change methods step the index with wraparound, and the wall getters draw
 * prefabs from the selected biome.
 */
using UnityEngine;

public class BiomController : MonoBehaviour {

    [System.Serializable]
    public class BiomInfo
    {
        public GameObject[] TopWalls;
        public GameObject[] Leftwalls;

        public string Name;

        public int Price;

    }

    public static BiomController Instance;
    [SerializeField]
    private BiomInfo[] _Bioms;

    [SerializeField]
    private int _SetIndex;

    public string BiomName
    { get{ return _Bioms[_SetIndex].Name; } }

    public int BiomPrice
    { get { return _Bioms[_SetIndex].Price; } }

    public bool Unlocked
    {
        // Only the key's presence counts as unlocked; for example, index 2 checks "Biom2".
        get { return PlayerPrefs.HasKey("Biom" + _SetIndex); }
        set
        {
            PlayerPrefs.SetInt("Biom" + _SetIndex, 1);
            PlayerPrefs.Save();
        }
    }


    void Awake () {

        // Makes the first biome count as unlocked from the first launch on.
        if (!PlayerPrefs.HasKey("Biom" + 0))
        {
            PlayerPrefs.SetInt("Biom" + 0, 1);
            PlayerPrefs.Save();
        }
            



        Instance = this;
            _SetIndex = 0;
    }

    public void ChangeBiomLeft()
    {
        _SetIndex--;
        if (_SetIndex < 0)
        {
            // Wraps to the last entry: with 4 biomes, -1 becomes 3.
            _SetIndex = _Bioms.Length - 1;
        }

    }

    public void ChangeBiomRight()
    {
        _SetIndex++;
        if (_SetIndex >= _Bioms.Length)
        {
            _SetIndex = 0;
        }
    }

    public GameObject GetTopWall()
    {
        // About 30% of calls pick uniformly among all walls, index 0 included; the rest return the
        // first wall.
        if (Random.value <= 0.3f)
        {
            int WallIndex = Random.Range(0, _Bioms[_SetIndex].TopWalls.Length);
            return _Bioms[_SetIndex].TopWalls[WallIndex];
        }
        else
        {
            return _Bioms[_SetIndex].TopWalls[0];
        }
    }

    public GameObject GetLeftWall()
    {
        if (Random.value <= 0.3f)
        {
            int WallIndex = Random.Range(0, _Bioms[_SetIndex].Leftwalls.Length);
            return _Bioms[_SetIndex].Leftwalls[WallIndex];
        }
        else
        {
            return _Bioms[_SetIndex].Leftwalls[0];
        }
    }


}
