/*
 * Lets a player replace testPlane's texture with a picture chosen through the ImagePicker plugin,
 * and loads an existing picture at startup. Start finds or creates the picker, fills the single
 * ImagePickerData with size, quality and callback settings, then runs ScanForFile, which processes
 * the PNG at path if it exists. Start must run before OnBtnPress_ImageUpload, which reuses that
 * data object and sets its file name to this object's name, the same name path uses. Images reach
 * the plane through SetTextureOnMaterial or through the callback's loadImage.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class PictureManager : ElicitIce.ImagePicker
{
	public GameObject testPlane;
	public static string subDir = "PhotoCube";
	public bool useCamera = true;
	public bool bestFit = true;
	private string path
	{
		get
		{
			// With an empty subDir the file sits directly in the internal directory; an object
			// named Cube1 with subDir PhotoCube gives internalDir/PhotoCube/Cube1.png.
			if (string.IsNullOrEmpty(PictureManager.subDir)) {
				return this.imagePicker.GetInternalDir() + "/" + base.gameObject.name + ".png";
			}
			return this.imagePicker.GetInternalDir() + "/" + PictureManager.subDir + "/" + base.gameObject.name + ".png";
		}
	}
	private ElicitIce.ImagePickerData data;
	private ElicitIce.ImagePicker imagePicker;
	private Texture2D image;
	public bool useDefault;
	private string tempString;
	
    internal void Start()
	{
		if (this.imagePicker == null) {
			this.imagePicker = ElicitIce.SmartMonoBehaviour.FindOrCreate<ElicitIce.ImagePicker>();
		}
		this.data = new ElicitIce.ImagePickerData();
		this.data.fileSubDir = PictureManager.subDir;
		this.data.bestFit = this.bestFit;
		this.data.showCamera = this.useCamera;
		this.data.useDefault = this.useDefault;
		this.data.quality = -1;
		this.data.maxWidth = 1024;
		this.data.maxHeight = 1024;
		this.data.gameObject = this.imagePicker.name;
		this.data.callback = new ElicitIce.ImageResultFunc(this.ImagePickerCallback);
        StartCoroutine(this.ScanForFile());
    }
		
	public void OnBtnPress_ImageUpload()
	{
        AudioMgr.I.PlaySound(AudioMgr.I.aud_MouseClick, 1);

		this.data.fileName = base.gameObject.name;
		this.data.DialogTitle = "Replace Photo Cube " + base.gameObject.name;
		this.data.imageSetter = new System.Action<Texture2D>(this.SetTextureOnMaterial);
		this.imagePicker.StartImagePicker(this.data);
	}

	public override void ImagePickerCallback(string result)
	{
		base.ImagePickerCallback(result);
		this.testPlane.renderer.material.mainTexture = this.data.loadImage;
	}

	private void SetTextureOnMaterial(Texture2D texture)
	{
		this.testPlane.renderer.material.mainTexture = texture;
	}

	public static bool busy;
	private IEnumerator ScanForFile()
	{
		string path = this.path;
		if (System.IO.File.Exists(path))
		{
			this.data.imageSetter = new System.Action<Texture2D>(this.SetTextureOnMaterial);
			Debug.Log ("Reading:" +  path);
			this.imagePicker.ProcessImage(this.data, path);
		}
		yield return null;

	}
	
	void OnGUI()
	{
		GUI.Label(new Rect(Screen.width - 300, Screen.height - 100, 200, 100),tempString);
	}


}
