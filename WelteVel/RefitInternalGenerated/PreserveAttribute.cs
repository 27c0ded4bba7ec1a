#pragma warning disable
namespace RefitInternalGenerated
{
    /// <summary>
    /// Instructs the Xamarin Linker to not remove the attributed method, class or field,
    /// and to preserve its dependencies
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.AttributeUsage (global::System.AttributeTargets.Class | 
                    global::System.AttributeTargets.Struct | 
                    global::System.AttributeTargets.Enum |
                    global::System.AttributeTargets.Constructor | 
                    global::System.AttributeTargets.Method | 
                    global::System.AttributeTargets.Property | 
                    global::System.AttributeTargets.Field | 
                    global::System.AttributeTargets.Event | 
                    global::System.AttributeTargets.Interface | 
                    global::System.AttributeTargets.Delegate)]
    internal sealed class PreserveAttribute : global::System.Attribute
    {
        /// <summary>
        /// Specifies whether all members on the attributed type are marked by the Xamarin Linker.
        /// </summary>
        public bool AllMembers;

        /// <summary>
        /// Specifies whether this instance is conditional; it is hinted to be preserved only if the condition member is included.
        /// Used to support features like XmlSerializer.
        /// </summary>
        public bool Conditional;
    }
}
#pragma warning restore
