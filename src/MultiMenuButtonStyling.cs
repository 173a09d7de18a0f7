/*
 * Every frame, in the editor as well as in play mode, applies one sprite, font and text colour to
 * each listed button, so all menu buttons share one look.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Button = UnityEngine.UI.Button;

[ExecuteInEditMode]
public class MultiMenuButtonStyling : MonoBehaviour
{
    [Header("Multi Button Settings")]
    public Sprite ButtonImage;
    public Font ButtonFont;
    public Color ButtonColor;

    [Header("Button References")]
    public List<Button> MenuButtons;
    
    public void Update()
    {
        // Nothing is styled until both the sprite and the font are assigned; the colour is applied
        // whatever its value.
        if (ButtonImage == null || ButtonFont == null)
        {
            return;
        }
        
        foreach (var button in MenuButtons)
        {
            button.GetComponent<Image>().sprite = ButtonImage;
            // Takes the first Text component found on the button or its children.
            var text = button.GetComponentInChildren<Text>();
            text.font = ButtonFont;
            text.color = ButtonColor;
        }
    }
}
