namespace Jalronor
{
    /// <summary>
    /// Set while the menu waits for another game to be installed from the store page.
    /// </summary>
    public static class JalronorStatic
    {
        public static bool CheckAppInstall;
    }
}
