using System.Collections.Generic;
using UnityEngine;

public class ContentDatabase : MonoBehaviour
{
    public static ContentDatabase Instance;
    public List<Acheivement> Acheivements;
    // Dry ground first, then its watered form.
    public List<Sprite> Grounds;

    private void Awake()
    {
        Instance = this;
    }
}
