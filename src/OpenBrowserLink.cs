/*
 * Opens whatever URL the caller passes, through Application.OpenURL.
 */
using UnityEngine;

public class OpenBrowserLink : MonoBehaviour
{
    public void OpenUrl(string url)
    {
        Application.OpenURL(url);
    }
}
