namespace BarCode
{
    #region Private Enums

    /// <summary>
    /// The enmSound enumeration.
    /// </summary>
    public enum enmSound
    {
        /// <summary>
        /// The eAlert.
        /// </summary>
        eAlert = 0,

        /// <summary>
        /// The eExclamation.
        /// </summary>
        eExclamation = 1,

        /// <summary>
        /// The eQuestion.
        /// </summary>
        eQuestion = 2
    }

    #endregion
}
