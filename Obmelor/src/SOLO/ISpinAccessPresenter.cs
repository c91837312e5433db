namespace Obmelor.SOLO
{
    /// <summary>
    /// What a service code tab with access modes asks of its presenter; row is a code's 0-based
    /// position.
    /// </summary>
    public interface ISpinAccessPresenter
    {
        bool CheckTimeAccessEnabled(int row);

        TimerRange GetCodeAccessTimeRange(int row);

        bool GetHourModeEnabled(int row);

        /// <summary>
        /// Sets the counter and time cells of every row from its code's access mode.
        /// </summary>
        void ReloadViews();

        void SavePinCodesToFile(string fileName);

        void LoadPinCodeDataFromFile(string fileName);
    }
}
