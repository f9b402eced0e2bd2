using System;
using System.Collections.Generic;
using System.Windows.Media.Imaging;

namespace TormeLia
{
  public enum IMAGE_REQUESTER
  {
    DESKTOP_FIP,
    HARDWARE_FIP
  }

  /// <summary>
  /// Holds the images loaded for gauge definitions, per requester so each can drop its own. They
  /// are kept by file path, not by their owner (the definition object that names them): macro
  /// expansion replaces a gauge's definition objects after its images were registered.
  /// </summary>
  public class ImageManager
  {
    private static ImageManager instance;
    private Dictionary<IMAGE_REQUESTER, Dictionary<string, BitmapImage>> images = new Dictionary<IMAGE_REQUESTER, Dictionary<string, BitmapImage>>();

    public static ImageManager Instance
    {
      get
      {
        if (ImageManager.instance == null)
          ImageManager.instance = new ImageManager();
        return ImageManager.instance;
      }
    }

    public void RegisterImage(IMAGE_REQUESTER requester, string path, object owner)
    {
      BitmapImage image = new BitmapImage();
      image.BeginInit();
      image.UriSource = new Uri(path);
      // Read the file now so it is not kept open.
      image.CacheOption = BitmapCacheOption.OnLoad;
      image.EndInit();
      image.Freeze();
      if (!this.images.ContainsKey(requester))
        this.images.Add(requester, new Dictionary<string, BitmapImage>());
      this.images[requester][path] = image;
    }

    public BitmapImage GetImage(IMAGE_REQUESTER requester, string path)
    {
      Dictionary<string, BitmapImage> owned;
      BitmapImage image;
      if (path != null && this.images.TryGetValue(requester, out owned) && owned.TryGetValue(path, out image))
        return image;
      return null;
    }

    public void ClearImages(IMAGE_REQUESTER requester)
    {
      this.images.Remove(requester);
    }
  }
}
