/*
 * Component whose only method, Start, is empty, so it does nothing.
 */
using Facebook.MiniJSON;
using Facebook.Unity;
using UnityEngine;

public class MobileEngagementController : MonoBehaviour
{
    private void Start()
    {
    }
}
