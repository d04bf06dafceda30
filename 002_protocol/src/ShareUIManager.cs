/*
 * Captures the screen when the share window opens and shows the capture in MyPhoto, with a white
 * flash and an animation. It then writes the capture as PNG to GameDefine.ScreenshotPath. The
 * Weibo and WeChat share methods pass that path to ShareManager together with a formatted invite
 * message. Opening closes the player info panel and closing reopens it. The GUI camera and world
 * UI panel are disabled until pixels are read, so they stay out of the capture. Saving shrinks the
 * longer side to 1024 before encoding, and the write runs through Loom.RunAsync, so the file may
 * not exist yet when SavePicture returns.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class ShareUIManager : BaseUIManager
{
	public GameObject SharePanel;
	public UIPlayTween ShareTween;
	public GameObject SharePanelInfo;
	public UIWidget TakePhotoMask;
	public Animation TakePhotoAnim;
	public UITexture MyPhoto;
	public GameObject Mask;
	public GameObject ShareBths;
	
	PlayerInfoUIManager mPlayerInfoManager;
	float WaiteTimeRatio = 1;
	
	protected override void OnAwakeInit()
	{

	}
	
	// Use this for initialization
	protected override void OnStartInit()
	{	
		mPlayerInfoManager = mUIMain.UIManagerDic[DataStyle.PanelState.PlayerInfoPanel].curInstance<PlayerInfoUIManager>();

		// Squares the screen ratio to stretch the wait before the mask; for a ratio of 1.5 this
		// gives 2.25, so the wait is 0.4 × 2.25 = 0.9 seconds.
		WaiteTimeRatio = GameDefine.ScreenSizeRatio * GameDefine.ScreenSizeRatio;
		
		// The flash overlay starts invisible so that TakePhotoWhite can fade it in from zero.
		TakePhotoMask.alpha = 0f;
		HideUI();
	}

	#region BaseMenu Methods
	protected override void OnOpen()
	{
		ShowUI();

		mPlayerInfoManager.Close();

		StartCoroutine(TakePhoto());
	}
	
	protected override void OnClose()
	{
		Mask.SetActive(false);

		HideUI();

		mPlayerInfoManager.Open();
	}
	#endregion

	#region Logic Methods
	//分享到微博
	public void ShareByWeibo()
	{
		Debuger.Log("ShareByWeibo");
		
		ShareInfo _shareInfo;
		
		// InviteCode and UserID fill the two slots of text 130008; the image is the file
		// SavePicture writes, so sharing relies on that write having finished.
		_shareInfo.msg = System.String.Format(LanguageConfig.GetText(130008), GameData.instance.InviteCode, GameData.instance.UserID.ToString());
		_shareInfo.imagePath = GameDefine.ScreenshotPath;
		ShareManager.Instance.ShareByMode(_shareInfo, ShareMode.eST_Weibo);
	}
	
	//分享到微信朋友圈
	public void ShareByWeiXin()
	{
		Debuger.Log("ShareByWeiXin");
		
		ShareInfo _shareInfo;
		
		_shareInfo.msg = System.String.Format(LanguageConfig.GetText(130008), GameData.instance.InviteCode, GameData.instance.UserID.ToString());
		_shareInfo.imagePath = GameDefine.ScreenshotPath;
		Debuger.Log("path is" + GameDefine.ScreenshotPath);
		ShareManager.Instance.ShareByMode(_shareInfo, ShareMode.eST_WeChat);
	}

	IEnumerator TakePhoto()
	{
		Mask.SetActive(false);
		UIReference.instance.GuiCamera.enabled = false;
		SelectCarPlatform.instance.WorldUIPanel.enabled = false;

		MusicManager.instance.PlayEventSound(DataStyle.SoundType.Sound_camera);

		// ReadPixels must wait for WaitForEndOfFrame so the frame is fully rendered; the rect
		// starts at the bottom-left and takes its size from GameDefine.HardResolution.
		Texture2D photo = new Texture2D(Screen.width, Screen.height, TextureFormat.RGB24, false);
		yield return new WaitForEndOfFrame();
		photo.ReadPixels(new Rect(0, 0, GameDefine.HardResolution.x, GameDefine.HardResolution.y), 0, 0); 
		photo.Apply();
		MyPhoto.mainTexture = photo;

		UIReference.instance.GuiCamera.enabled = true;
		SelectCarPlatform.instance.WorldUIPanel.enabled = true;

		// The flash runs alongside this coroutine, so the waits below do not hold it up.
		StartCoroutine(TakePhotoWhite(photo));

		float _waitTime = 0.4f * WaiteTimeRatio;
		yield return new WaitForSeconds(_waitTime);
		Mask.SetActive (true);

		TakePhotoAnim.Play();

		yield return new WaitForSeconds(1f);

		// The save starts after the scaled wait plus one second, once the animation has started.
		SavePhotoData(photo);
	}

	void SavePhotoData(Texture2D tex)
	{
		bool _isScaleTexture = false;
		
		int _textrueWidth = Screen.width;
		int _textrueHeight = Screen.height;
		
		float _widthHeightRatio 
			= GameDefine.ScreenWidthHeightRatio;
		
		// The longer side is capped at 1024 and the other side follows the ratio; with 1920×1080
		// and a ratio of 16/9 the result is 1024×576.
		if(_textrueWidth > _textrueHeight)
		{
			if(_textrueWidth > 1024)
			{
				_textrueWidth = 1024;
				_textrueHeight = (int)(_textrueWidth / _widthHeightRatio);
				
				_isScaleTexture = true;
			}
		}
		else
		{
			if(_textrueHeight > 1024)
			{
				_textrueHeight = 1024;
				_textrueWidth = (int)(_textrueHeight * _widthHeightRatio);
				
				_isScaleTexture = true;
			}
		}
		Debuger.Log("width is " + Screen.width + ", height is " + Screen.height + ", ratio is " + _widthHeightRatio + ",imageWidth is " + _textrueWidth + ", imageHeight is " + _textrueHeight);
		
		if(_isScaleTexture)
		{	
			ScaleTextureThenSave(tex, _textrueWidth, _textrueHeight);
		}
		else
		{
			SavePicture(tex);
		}
	}

	/// <summary>
	/// Reads the saved screenshot back through a file URL into MyPhoto; on a load error it logs and
	/// stops.
	/// </summary>
	IEnumerator GetPhoto () 
	{ 
		yield return new WaitForEndOfFrame();
		WWW w = new WWW("file:///" + GameDefine.ScreenshotPath);
		Debuger.Log(w.url);
		yield return w; 
		
		
		if(w.error != null)
		{
			Debuger.Log (string.Format("Load screenshot error:{0}, url:{1}", w.error, GameDefine.ScreenshotPath));
			yield break; // There was an error 
		}
		
		try
		{
			Texture2D t = w.texture;
			
			MyPhoto.mainTexture = t;
			
		}
		catch(System.Exception ee)
		{
			System.Exception e = ee;
			Debuger.Log(string.Format("Load screenshot tex error:{0}", e.Message));
		}

	} 

	IEnumerator TakePhotoWhite(Texture2D tex)
	{
		yield return new WaitForEndOfFrame();

		TakePhotoMask.alpha = 0f;

		float _add = 10;
		float _reduce = 1.5f;

		// Fades in at 10 per second, about 0.1 seconds to reach full, then fades out at 1.5 per
		// second, about 0.67 seconds.
		while(TakePhotoMask.alpha < 1f)
		{
			TakePhotoMask.alpha += _add * Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}

		while(TakePhotoMask.alpha > 0f)
		{
			TakePhotoMask.alpha -= _reduce * Time.deltaTime;
			yield return new WaitForEndOfFrame();
		}

		TakePhotoMask.alpha = 0f;
	}
	
	public void ScaleTextureThenSave(Texture2D source, int targetWidth, int targetHeight) 
	{
		Texture2D result = new Texture2D(targetWidth, targetHeight, source.format, false);
		Color[] rpixels = new Color[targetWidth*targetHeight];
		for (int index = 0; index < targetHeight; index ++) 
		{
			for(int index2 = 0; index2 < targetWidth; index2 ++) 
			{
				// Coordinates run from 0 to 1 inclusive, so with width 1024 column 1023 samples u
				// = 1, the source's right edge.
				rpixels[index * targetWidth + index2] = source.GetPixelBilinear(index2*1.0f/(targetWidth-1), index*1.0f/(targetHeight-1));            
			}
		}
		result.SetPixels (rpixels);
		result.Apply();

		SavePicture(result);
		// Destroyed right after PNG encoding, which has already copied the pixels into a byte
		// array.
		GameObject.Destroy(result);
	}

	void SavePicture(Texture2D tex)
	{
		byte[] _stream = tex.EncodeToPNG();
		// No file is written on WindowsWebPlayer.
		if(Application.platform != RuntimePlatform.WindowsWebPlayer)
		{
			Debuger.Log("path is " + GameDefine.ScreenshotPath);
			// The lambda captures the encoded bytes and writes them off the main thread;
			// FileMode.Create overwrites any earlier screenshot.
			Loom.RunAsync(()=>
			              {
				FileStream fileStream = new FileStream(GameDefine.ScreenshotPath, FileMode.Create);
				fileStream.Write(_stream, 0, _stream.Length);
				fileStream.Flush();
				fileStream.Close();
				Debuger.Log("save success");
			}
			);
		}
	}

	/// <summary>
	/// Shows the share buttons.
	/// </summary>
	private void OpenOver()
	{
		ShareBths.SetActive(true);
	}

	/// <summary>
	/// Hides the panel and the share buttons.
	/// </summary>
	private void CloseOver()
	{
		HideUI();
		ShareBths.SetActive(false);
	}
	#endregion
}
