/*
 * Draws a button that starts a server for 32 connections on port 25002 and registers it with the
 * master server, plus a header box and name field.
 */
using UnityEngine;

public class RegisterSer : MonoBehaviour
{ 
    public string playerName;
  
    public RegisterSer()
    {
        playerName = string.Empty;
    }
    public void OnGUI()
    {
        if (GUILayout.Button("Start Server"))
        {
            // NAT is used only without a public address.
            bool useNat = ! Network.HavePublicAddress();
            Network.InitializeServer(32, 25002, useNat);
            MasterServer.RegisterHost("3Dchat667", "SampleHost game" , "coment fa" );

         }

         GUI.Box( new Rect( 0,0, Screen.width, 38),"qwwert") ;
         GUI.Label(new Rect(10, 40, 85, 25), "Name:");
         playerName = GUI.TextField(new Rect(10, 68, 120, 25), playerName);

        GUILayout.Label("ss");
        GUILayout.Space(15);

    }

}
