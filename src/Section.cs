using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 路段
/// </summary>
public class Section : MonoBehaviour
{
    public List<Transform> itemList = new List<Transform>();
}
