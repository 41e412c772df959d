/*
 * Asks the master server on Awake for hosts of one game type, then on every GUI pass draws one row
 * per host found so far, with a button to connect.
 */
using UnityEngine;

public class NewBehaviourScript : MonoBehaviour 
{
    public void Awake() 
    {
        MasterServer.RequestHostList("MadBubbleSmashGame");
    }

    public void OnGUI()
    {
        // Get the list of hosts:
        HostData[] hostList = MasterServer.PollHostList();
        // PollHostList returns only what has arrived so far, so no rows appear until the master
        // server answers.
        foreach(HostData host  in  hostList )
         {
            GUILayout.BeginHorizontal();
            GUILayout.Label(host.gameName + " " + host.connectedPlayers + " / " + host.playerLimit);
            GUILayout.Space(5);
            var hostInfo = "[" ;
            // Every address is paired with the same port, each entry followed by a space.
            foreach (var ip in host.ip)
         
                hostInfo = hostInfo + ip + ":" + host.port + " " ;
            hostInfo = hostInfo + "]" ;
            GUILayout.Label( hostInfo );
            GUILayout.Space(5);
            GUILayout.Label(host.comment);
            GUILayout.Space(5);
            GUILayout.FlexibleSpace();
            if (GUILayout.Button("Connect"))
            {
                    Network.Connect(host);
            }
        GUILayout.EndHorizontal();
       }
    }

}
