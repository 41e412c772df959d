using UnityEngine;
using System.IO ;

public class ReadTxt : MonoBehaviour
{

    public void OnGUI()
    {
        if ( Application.isWebPlayer == false )
        {
            
             {
                 // The path is relative to the working directory. If File.txt is absent, only the hint
                 // is shown.
                 string fileText = string.Empty;
                 if ( File.Exists("File.txt") )
                 {
                     StreamReader sr = File.OpenText("File.txt" );
   
                     fileText = sr.ReadToEnd() ;
                     sr.Close();
                 }
                 print ( fileText );
                 
                 GUILayout.Space(200);
                 GUILayout.Label("And create file file.txt in main dirrectory & and wright in there something");
                 GUILayout.Space(50);GUILayout.Label( fileText );
             }
            
        }
    }
}
