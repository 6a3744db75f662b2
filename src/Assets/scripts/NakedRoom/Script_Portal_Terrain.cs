/*
 * Portal trigger that opens a scrollable list of landing places while the active player's first
 * child is inside it, and teleports the player to the chosen one. Trigger enter and exit toggle
 * isActive and play a sound. Update scrolls the list by touch drag and closes it on Cancel. OnGUI
 * draws a headline, a hide toggle and one button per destination in the current language. Choosing
 * a destination runs makePortal, which counts an ad, records the achievement step, stops the
 * player, moves the player and camera, and posts the landing text as the global message.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class Script_Portal_Terrain : MonoBehaviour
{
    /// <summary>
    /// Inspector-editable landing place: a position plus English and German texts, used both as the
    /// button label and as the landing message.
    /// </summary>
    [Serializable]
    public class PortalDestination                              //landing places
    {
        public Vector3 goto_Position = Vector3.zero;
        public string landingTextEN = string.Empty;
        public string landingTextDE = string.Empty;
    }

    public GUISkin mySkin;
    public Texture2D hideMenueButton_Off;
    public List<PortalDestination> destinations;
    //GUI
    private bool isActive;                                      //activate Menue
    private int theChoice;                                      //place to choose
    /// <summary>
    /// Collapses the list while keeping the headline and toggle button visible; the setting
    /// persists between openings of the menu.
    /// </summary>
    private bool isHidden=false;
    //GUI Scroll
    private Vector2 scrollviewPortalChoice = Vector2.zero;

    void OnTriggerEnter(Collider other)
    {
        // Only the active player's first child counts, so any other collider entering the trigger
        // is ignored.
        if (other.transform == GameData.activePlayer.transform.GetChild(0))
        {
            GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);        // The portal occurs sound and co.
            isActive = true;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.transform == GameData.activePlayer.transform.GetChild(0))
        {
            GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(1);
            isActive = false;
        }
    }

    void Update()
    {
        //Control Android Device
        //control command slider
        if (Input.touchCount > 0)
        {
            Touch touch = Input.touches[0];
            
            //Hover Scrollviewmenue
            if (touch.phase == TouchPhase.Moved)
            {
                // Dragging moves the scroll offset by the finger's vertical delta times the
                // configured scroll speed; this applies whether or not the menu is open.
                scrollviewPortalChoice.y += touch.deltaPosition.y * GameData.current.scrollSpeedSrollviews;
            }
        }

        //LBB
        if (Input.GetButtonDown("Cancel"))
        {
            // Cancel uses the audio manager on this object, while the other sounds use the one on
            // the active camera.
            GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(3);
            isActive = false;
        }
    }

    void OnGUI()
    {
        if (isActive)
        {
            GUI.skin = mySkin;
            //ScrollView Button
            Rect scrollviewRect = new Rect((Screen.width / 2 - Screen.width / 6), 2.5f * GameData.buttonSmall, Screen.width / 3, Screen.height - 4 * GameData.buttonSmall);
            GUI.Label(new Rect(scrollviewRect.x, scrollviewRect.y - GameData.buttonSmall, scrollviewRect.width, GameData.buttonSmall), "Portal", GameData.current.styleHeadline);
            //Hide scrollview button
            if (GUI.Button(new Rect(scrollviewRect.x + scrollviewRect.width, scrollviewRect.y - GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), hideMenueButton_Off, GameData.current.style))
            {
                isHidden = !isHidden;
                GameData.activeCamera.GetComponent<Script_AudioEffectManager>().PlayAnAudioEffect(0);
            }
            if (isHidden)
            {
                GUI.Label(new Rect(scrollviewRect.x + scrollviewRect.width, scrollviewRect.y - GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GameData.ButtonFrameRound_red, GameData.current.style);
            }
            else
            {
                GUI.Label(new Rect(scrollviewRect.x + scrollviewRect.width, scrollviewRect.y - GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f, GameData.buttonSmall / 1.5f), GameData.ButtonFrameRound_green, GameData.current.style);
            }

            //Scrollview Box
            if (!isHidden)
            {
                GUI.Box(scrollviewRect, string.Empty);
                GUILayout.BeginArea(scrollviewRect);
                scrollviewPortalChoice = GUILayout.BeginScrollView(scrollviewPortalChoice);
                //Buttons
                foreach (PortalDestination i in destinations)
                {
                    GUILayout.BeginHorizontal();
                    string tMessage;
                    // Languages other than EN and DE fall back to the English text.
                    switch (GameData.language)
                    {
                        case Language.EN:
                            tMessage = i.landingTextEN;
                            break;
                        case Language.DE:
                            tMessage = i.landingTextDE;
                            break;
                        default:
                            tMessage = i.landingTextEN;
                            break;
                    }
                    if (GUILayout.Button(tMessage, GUILayout.Height(1.5f * GameData.buttonSmall)))
                    {
                        makePortal(i);                              //make Portal only call makePortal() will defined the portal
                    }
                    GUILayout.EndHorizontal();
                }
                GUILayout.EndScrollView();
                GUILayout.EndArea();
            }
        }
    }

    void makePortal(PortalDestination destination)          //Portal private function - effect = tranfer to landing_position 
    {
        GameData.activeCamera.GetComponent<AdManager_UnityAds>().CountAds();    //Admanager count ads +1       
        ArchivementManager.SetToInvOrSetStep("UsePortal");

        GameData.playerSpeed = 0;
        //complete Player incl. its child objects
        GameData.activePlayer.transform.GetChild(0).position = new Vector3(destination.goto_Position.x, GameData.activePlayer.transform.GetChild(0).position.y + destination.goto_Position.y, destination.goto_Position.z);
        //set the camera to the player
        GameData.activeCamera.transform.position = destination.goto_Position - new Vector3(.5f, -.5f, .5f);
        //set landing message
        switch (GameData.language)
        {
            case Language.EN:
                GameData.messageText = destination.landingTextEN;
                break;
            case Language.DE:
                GameData.messageText = destination.landingTextDE;
                break;
            default:
                GameData.messageText = destination.landingTextEN;
                break;
        }
        // The flag is set on GameData.current, while the text is stored on GameData itself.
        GameData.current.isMessage = true;
    }
}
