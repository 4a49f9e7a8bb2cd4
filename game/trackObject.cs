using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Data only: a room's record of the objects in it, one slot per child of its object: the object's
/// name (Np), its cell (NProw, NPcol) and the NproMax worked out when it was last dropped.
/// </summary>
public class trackObject : MonoBehaviour
{
    public List<string> Np;
    public List<int> NProw;
    public List<int> NPcol;
    public List<int> NProMax;
}
