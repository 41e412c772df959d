/*
 * Requests on Awake the hosts registered as "3Dchat667", the game type RegisterSer registers, and
 * on each GUI pass lists them with a button that connects to the chosen host.
 */
using UnityEngine;

public class Request : MonoBehaviour 
{
    public void Awake()
    {
        MasterServer.RequestHostList("3Dchat667");   
    }
    
    public void OnGUI() 
    { 
        HostData[] hostList = MasterServer.PollHostList();
        foreach(HostData host  in  hostList )
         {
            // One horizontal row per host; the EndHorizontal at the end of the loop body must stay
            // paired with this call.
            GUILayout.BeginHorizontal();
            GUILayout.Label(host.gameName + " " + host.connectedPlayers + " / " + host.playerLimit);
            GUILayout.Space(5);
            var hostInfo = "[" ;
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
