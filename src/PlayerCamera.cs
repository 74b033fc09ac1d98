using UnityEngine;

/// <summary>
/// 玩家相机
/// </summary>
public class PlayerCamera : MonoBehaviour
{
    private static PlayerCamera instance;

    public static PlayerCamera Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        instance = this;
    }
}
