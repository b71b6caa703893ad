public static class MASHGameplaySettings
{
    /// <summary>
    /// The main menu scene, the one MASHStartLoading opens.
    /// </summary>
    public static string getMAIN_MENU_NAME()
    {
        return "MainMenu";
    }
}
