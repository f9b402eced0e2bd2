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
  /// Holds the images loaded for gauge definitions, keyed by the definition object that names
  /// them, per requester so each can drop its own.
  /// </summary>
  public class ImageManager
  {
    private static ImageManager instance;
    private Dictionary<IMAGE_REQUESTER, Dictionary<object, BitmapImage>> images = new Dictionary<IMAGE_REQUESTER, Dictionary<object, BitmapImage>>();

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
        this.images.Add(requester, new Dictionary<object, BitmapImage>());
      this.images[requester][owner] = image;
    }

    public BitmapImage GetImage(IMAGE_REQUESTER requester, object owner)
    {
      Dictionary<object, BitmapImage> owned;
      BitmapImage image;
      if (owner != null && this.images.TryGetValue(requester, out owned) && owned.TryGetValue(owner, out image))
        return image;
      return (BitmapImage) null;
    }

    public void ClearImages(IMAGE_REQUESTER requester)
    {
      this.images.Remove(requester);
    }
  }
}
