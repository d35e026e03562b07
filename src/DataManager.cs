/*
 * MonoBehaviour with no members, so as shown it holds no data and does nothing.
 */
using UnityEngine;

public class DataManager : MonoBehaviour
{
}
