namespace Telerik.WinControls.UI.TaskDialog
{
    /// <summary>
    /// Defines the task dialog icon image.
    /// </summary>
    public enum RadTaskDialogIconImage
    {
        /// <summary>
        /// Flat information icon.
        /// </summary>
        FlatInformation,
        /// <summary>
        /// Flat warning icon.
        /// </summary>
        FlatWarning,
        /// <summary>
        /// Flat stop icon.
        /// </summary>
        FlatStop,
        /// <summary>
        /// Flat error icon.
        /// </summary>
        FlatError,
        /// <summary>
        /// Flat no entry icon.
        /// </summary>
        FlatNoEntry,
        /// <summary>
        /// Flat shield icon.
        /// </summary>
        FlatShield,
        /// <summary>
        /// Flat shield error icon.
        /// </summary>
        FlatShieldError,
        /// <summary>
        /// Flat shield question icon.
        /// </summary>
        FlatShieldQuestion,
        /// <summary>
        /// Flat shield success icon.
        /// </summary>
        FlatShieldSuccess,
        /// <summary>
        /// Flat warning icon.
        /// </summary>
        FlatShieldWarning,
        /// <summary>
        /// Gradient information icon.
        /// </summary>
        GradientInformation,
        /// <summary>
        /// Gradient warning icon.
        /// </summary>
        GradientWarning,
        /// <summary>
        /// Gradient stop icon.
        /// </summary>
        GradientStop,
        /// <summary>
        /// Gradient error icon.
        /// </summary>
        GradientError,
        /// <summary>
        /// Gradient no entry icon.
        /// </summary>
        GradientNoEntry,
        /// <summary>
        /// Gradient shield icon.
        /// </summary>
        GradientShield,
        /// <summary>
        /// Gradient shield error icon.
        /// </summary>
        GradientShieldError,
        /// <summary>
        /// Gradient shield question icon.
        /// </summary>
        GradientShieldQuestion,
        /// <summary>
        /// Gradient shield success icon.
        /// </summary>
        GradientShieldSuccess,
        /// <summary>
        /// Gradient shield warning icon.
        /// </summary>
        GradientShieldWarning,
        /// <summary>
        /// White information icon.
        /// </summary>
        WhiteInformation,
        /// <summary>
        /// White warning icon.
        /// </summary>
        WhiteWarning,
        /// <summary>
        /// White stop icon.
        /// </summary>
        WhiteStop,
        /// <summary>
        /// White error icon.
        /// </summary>
        WhiteError,
        /// <summary>
        /// White no entry icon.
        /// </summary>
        WhiteNoEntry,
        /// <summary>
        /// White shield icon.
        /// </summary>
        WhiteShield,
        /// <summary>
        /// White shield error icon.
        /// </summary>
        WhiteShieldError,
        /// <summary>
        /// White shield question icon.
        /// </summary>
        WhiteShieldQuestion,
        /// <summary>
        /// White shield success icon.
        /// </summary>
        WhiteShieldSuccess,
        /// <summary>
        /// White shield warning icon.
        /// </summary>
        WhiteShieldWarning,
    }

    /// <summary>
    /// Defines the task dialog icon type.
    /// </summary>
    public enum RadTaskDialogIconType
    {
        /// <summary>
        /// None icon.
        /// </summary>
        None,
        /// <summary>
        /// Information icon.
        /// </summary>
        Information,
        /// <summary>
        /// Warning icon.
        /// </summary>
        Warning,
        /// <summary>
        /// Error icon.
        /// </summary>
        Error,
        /// <summary>
        /// Shield icon.
        /// </summary>
        Shield,
        /// <summary>
        /// Shield Blue bar icon
        /// </summary>
        ShieldBlueBar,
        /// <summary>
        /// Shield gray bar icon.
        /// </summary>
        ShieldGrayBar,
        /// <summary>
        /// Shield warning yellow bar icon.
        /// </summary>
        ShieldWarningYellowBar,
        /// <summary>
        /// Shield error red bar icon.
        /// </summary>
        ShieldErrorRedBar,
        /// <summary>
        /// Shield success green bar icon.
        /// </summary>
        ShieldSuccessGreenBar,
    }
}
