/*
 * Start and Update are both empty, so this component does nothing.
 */
using UnityEngine;

public class OnclickCollect : MonoBehaviour
{
    #region Start
    void Start()
    {   
    }
    #endregion

    #region Update
    void Update()
    {
    }
    #endregion

}
