using UnityEngine;

public class PlayerManager : MonoBehaviour
{
}
