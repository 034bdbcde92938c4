// Stand-in for the native share plugin (the phone's share sheet): prints what would be shared.
public static class SocialNetworks
{
	public static void ShareURL (string text, string url)
	{
		System.Console.WriteLine("Share: " + text + " " + url);
	}
}
