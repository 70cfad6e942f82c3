/// <summary>
/// Fixed names used both as Unity tags and as layer names in raycast masks.
/// </summary>
public static class BB_Tags
{
    public  static string enemy=>  "Enemy";
    public  static string home =>  "Home";
    public  static string wall =>  "Wall";
    public  static string bomb =>  "Bomb";
    public  static string ground =>  "Ground";
}
