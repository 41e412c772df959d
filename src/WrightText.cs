/*
 * On every GUI pass, shows a text field and rewrites Name.dat in the working directory with its
 * current text plus a newline.
 */
using UnityEngine;
using System.IO;

public class WrightText : MonoBehaviour
{
    public string texxxt ;

    public WrightText()
    {
        texxxt = string.Empty;
    }

    public void   OnGUI()
    {
        GUILayout.Label("Read file to be creating like txt in main dirrectory of project in  Name.dat");
        texxxt = GUI.TextField(new Rect(10, 50, 500, 25), texxxt);
        File.Delete("Name.dat");

        StreamWriter sw = new FileInfo("Name.dat").CreateText();
        sw.WriteLine( texxxt) ;
        sw.Close();
    }
}
