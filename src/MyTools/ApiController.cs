namespace MyTools
{
    /// <summary>
    /// Connection state of the game's web API. Tools.GenerateConnectionURL sets connected once it
    /// has built a connection URL.
    /// </summary>
    public static class ApiController
    {
        public static bool connected;
    }
}
