namespace ValdaLor.Controls
{
    /// <summary>
    /// A component that checks its controls and reports whether all of them passed.
    /// </summary>
    public interface IValidatorPro
    {
        bool Validate();
    }
}
