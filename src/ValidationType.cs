namespace Components
{
    /// <summary>
    /// The rule ValidationUtilities.DoValidation applies to an MTextBox.
    /// </summary>
    public enum ValidationType
    {
        None = 0,
        InputRequired,
        NumberOnly,
        LimitedLength,
        Currency,
        MaximumLength
    }
}
