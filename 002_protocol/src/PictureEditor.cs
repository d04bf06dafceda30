/*
 * Compares two textures pixel by pixel and fades the alpha of pic1 where the two are close. It
 * then saves the result as new.png under DataInit.DataPath and shows it on Target. Both textures
 * must be readable, and pic2 needs at least as many pixels as pic1.
 */
using UnityEngine;
using System.IO;


public class PictureEditor : MonoBehaviour
{
    public Renderer Target;
    public Texture2D pic1;
    public Texture2D pic2;

    public float Maxoffset=0.02f;

    // Use this for initialization
    void Start()
    {
        Color32[] colors = pic1.GetPixels32();
        Color32[] colors2 = pic2.GetPixels32();
        int size = colors.Length;
        for (int i = 0; i < size; i++)
        {
            Color32 col = colors[i];
            Color32 col2 = colors2[i];
            // This is the average absolute channel difference: 0 for identical pixels and 1 for
            // opposite extremes.
            float offset = getoffset(col.a, col2.a) + getoffset(col.r, col2.r) + getoffset(col.g, col2.g) + getoffset(col.b, col2.b);
            offset /= 4;
            if (offset <= Maxoffset)
            {
                // Alpha scales with the offset: 0.01 with Maxoffset 0.02 gives 127, identical
                // pixels become fully transparent, and pixels beyond Maxoffset keep their alpha.
                colors[i].a = (byte)((offset / Maxoffset) * 255);
            }
        }

        
        Texture2D Newtexture = new Texture2D(pic1.width,pic1.height);
        Newtexture.SetPixels32(colors);
        Newtexture.Apply();

        byte[] bytes = Newtexture.EncodeToPNG(); 

        string path = DataInit.DataPath + "new.png";
        // FileMode.Create overwrites any existing file at this path.
        FileStream s1 = new FileStream(path, FileMode.Create);
        s1.Write(bytes, 0, bytes.Length);
        s1.Close();
        s1.Dispose();
        Debuger.Log(path);

        Target.material.mainTexture = Newtexture;
    }

    float getoffset(byte a1,byte a2)
    {
        // The bytes subtract as ints, so 10 - 200 gives -190 before Abs and then 0.745.
        return Mathf.Abs((a1 - a2) / 255f);
        
    }
}
