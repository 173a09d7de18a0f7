/*
 * Appends lines of text to a UI input field that serves as console output.
 */
using System;


using UnityEngine;
using UnityEngine.UI;

public class ConsoleController : MonoBehaviour
{
    public InputField ConsoleInputField;

    public ConsoleController()
    {
    }
    
    private void Awake()
    {

    }

    // Use this for initialization
    void Start ()
    {
	
	}

    public void Writeline()
    {
        Writeline(string.Empty);
    }

    public void Writeline(string s)
    {
        // Text accumulates, and each call ends the line with the platform newline.
        ConsoleInputField.text += s + Environment.NewLine;
    }
}
