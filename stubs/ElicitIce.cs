// Small working replacement for the image-picker plug-in; the gallery is a console stand-in.
using System;
using System.IO;
using SkiaSharp;
using UnityEngine;

namespace ElicitIce {
	public delegate void ImageResultFunc(string result);

	public class ImagePickerData {
		public string fileSubDir, fileName, DialogTitle, gameObject;
		public bool bestFit, showCamera, useDefault;
		public int quality, maxWidth, maxHeight;
		public ImageResultFunc callback;
		public Action<Texture2D> imageSetter;
		public Texture2D loadImage;
	}

	public class SmartMonoBehaviour : MonoBehaviour {
		public static T FindOrCreate<T>() where T : Component, new() {
			foreach (GameObject g in GameObject.all) if (g.GetComponent<T>()) return g.GetComponent<T>();
			return new GameObject(typeof(T).Name).AddComponent<T>();
		}
	}

	public class ImagePicker : SmartMonoBehaviour {
		static ImagePickerData data;

		public string GetInternalDir() { return Application.persistentDataPath; }

		public void StartImagePicker(ImagePickerData data) {
			ImagePicker.data = data;
			Debug.Log(data.DialogTitle);
			data.callback(Console.ReadLine());
		}

		public virtual void ImagePickerCallback(string result) {
			SKBitmap picture = File.Exists(result) ? SKBitmap.Decode(result) : null;
			if (picture == null) { Debug.Log("no picture: " + result); return; }
			double scale = Math.Min(1, Math.Min((double)data.maxWidth / picture.Width, (double)data.maxHeight / picture.Height));
			string path = Path.Combine(GetInternalDir(), data.fileSubDir, data.fileName + ".png");
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllBytes(path, picture.Resize(new SKSizeI((int)Math.Round(picture.Width * scale), (int)Math.Round(picture.Height * scale)), SKSamplingOptions.Default).Encode(SKEncodedImageFormat.Png, 100).ToArray());
			ProcessImage(data, path);
		}

		public void ProcessImage(ImagePickerData data, string path) {
			SKImageInfo info = SKBitmap.DecodeBounds(path);
			data.loadImage = new Texture2D(info.Width, info.Height) { name = Path.GetFileName(path) };
			data.imageSetter(data.loadImage);
		}
	}
}
