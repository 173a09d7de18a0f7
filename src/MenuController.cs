/*
 * Shows and hides a menu through Animator triggers and loads a scene picked from it. A boolean
 * records whether the menu is showing, so DisplayHideMenu fires either MenuIn or MenuOut as a
 * toggle. Each Load method only stores a scene name. LoadSelectedScene must be called afterwards
 * to do the load, and nothing in this class calls it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
    // Fields

    [SerializeField]
    private Animator _menuAnimator;

    [SerializeField]
    private bool _displayMenuOnStart;

    public bool DisableMenuButton;

    public Button MenuButton;
    
    private string _sceneToLoad;

    /// <summary>
    /// Mirrors the last trigger sent: true after MenuIn and false after MenuOut. It is never read
    /// back from the Animator.
    /// </summary>
    private bool _isMenuDisplaying;

    // Constructor

    public MenuController()
    {
    }
    
    // Publics

    public void Start()
    {
        _isMenuDisplaying = false;
        // MenuButton may be unassigned, so the button is only disabled when it is present.
        if (DisableMenuButton && MenuButton != null)
        {
            MenuButton.interactable = false;
        }

        // Start resets the flag just above, so a menu shown on start is treated as displayed on
        // the first toggle.
        if (_displayMenuOnStart)
        {
            _isMenuDisplaying = true;
            _menuAnimator.SetTrigger("MenuIn");
        }
    }

    public void DisplayHideMenu()
    {
        // if currently showing
        if (_isMenuDisplaying)
        {
            _isMenuDisplaying = false;
            _menuAnimator.SetTrigger("MenuOut");
        }
        else 
        {
            _isMenuDisplaying = true;
            _menuAnimator.SetTrigger("MenuIn");
        }
    }

    /// <summary>
    /// Each Load method only records the scene and hides the menu with MenuOut; the load itself
    /// happens later in LoadSelectedScene.
    /// </summary>
    public void LoadWhoIs()
    {
        _sceneToLoad = "WhoIs";
        _isMenuDisplaying = false;
        _menuAnimator.SetTrigger("MenuOut");
    }

    public void LoadDocumentary()
    {
        // reset documentary as not seen if the user has returned back hear via the menu
        PlayerPrefs.SetInt("HasDocumentaryBeenDisplayedAsIntro", 0);
        // then load
        _sceneToLoad = "SplashScene_001";
        _isMenuDisplaying = false;
        _menuAnimator.SetTrigger("MenuOut");
    }

    public void LoadVinyls()
    {
        _sceneToLoad = "Vinyls";
        _isMenuDisplaying = false;
        _menuAnimator.SetTrigger("MenuOut");
    }

    public void LoadGigs()
    {
        _sceneToLoad = "Gigs";
        _isMenuDisplaying = false;
        _menuAnimator.SetTrigger("MenuOut");
    }

    public void LoadLinks()
    {
        _sceneToLoad = "Links";
        _isMenuDisplaying = false;
        _menuAnimator.SetTrigger("MenuOut");
    }

    public void LoadPhotos()
    {
        _sceneToLoad = "Photos";
        _isMenuDisplaying = false;
        _menuAnimator.SetTrigger("MenuOut");
    }

    public void LoadSelectedScene()
    {
        // Guards against loading before any Load method has set a scene, while _sceneToLoad is
        // still null.
        if (!string.IsNullOrEmpty(_sceneToLoad))
        {
            SceneManager.LoadScene(_sceneToLoad);
        }
    }
}
