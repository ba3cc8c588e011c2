// Stand-in for the house-ad downloaders (GIF and full-screen image ads from the maker's server): nothing is downloaded.
using System.Collections.Generic;

public class MyGifHandler
{
    public static MyGifHandler instance = new MyGifHandler();
    public GifList Gifs = new GifList();

    public class GifList
    {
        public List<string> allGifs = new List<string>();
    }
}

public class FuLLInster_ImageSaver
{
    public static FuLLInster_ImageSaver instance = new FuLLInster_ImageSaver();
    public bool is_firstAvailable;
}
