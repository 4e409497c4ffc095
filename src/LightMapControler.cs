/*
 * At start, replaces the far texture of each scene lightmap with the texture at the same index in
 * lightTextureArray, which must be at least as long.
 */
using UnityEngine;

public class LightMapControler : MonoBehaviour
{

    public Texture2D[] lightTextureArray;

    private LightmapData[] lightmaparray;


    void Start()
    {
        lightmaparray = LightmapSettings.lightmaps;


        for(int i=0;i<lightmaparray.Length;i++)
        {
            // Each entry is a fresh LightmapData, so only its far texture is set.
            LightmapData lightdata = new LightmapData();


            lightdata.lightmapFar = lightTextureArray[i];
			lightmaparray[i]= lightdata;

            lightdata = null;

        }


        LightmapSettings.lightmaps = lightmaparray;

    }


}
