/*
 * Loads an interstitial ad through an Android plugin object in Awake, then polls that object each
 * frame in Update and shows the ad once it has loaded.
 */
using System;
using UnityEngine;

[Serializable]
public class AdmobInterstitial : MonoBehaviour
{
    [NonSerialized] static AdmobInterstitial s_Controller; 
    [NonSerialized] private static AndroidJavaObject jo; 
    [NonSerialized] private static int iTime;
    public bool bol_ = true; 

    // 插屏广告ID
    [NonSerialized] public static string InterUnit_Id = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
    
    public virtual void Awake()
    {
        s_Controller = this;
        
        jo = new AndroidJavaObject("com.example.googleplayplugin.playads", new object[0]);
        jo.Call("playintads", InterUnit_Id); // 初始化
    }
    
    public virtual void Update() 
    {
        // 判断插屏加载状态
        if (jo.Call<bool>("isInterstitialLoaded") && bol_)
        {
            // Cleared first so later frames don't display it again; setting bol_ back to true lets
            // it show again.
            bol_ = false;
            jo.Call("displayInterstitial"); // 播放
        }
    }

} 
