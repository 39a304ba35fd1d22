/*
 * Holds the names of ILantavoTarget's six properties for change notifications. Each name is read
 * once from a lambda through GetMemberName, so it follows the property if the property is renamed.
 */
namespace De.Lantavo.Common
{
    /// <summary>
    /// The property names of <see cref="ILantavoTarget"/>, as raised in change notifications.
    /// </summary>
    public static class LantavoTarget
    {
        /// <summary>
        /// Each lambda body must be a plain property access, or GetMemberName's cast to
        /// MemberExpression throws; x =&gt; x.Id gives "Id".
        /// </summary>
        public static readonly string IdPropertyName = LantavoNewToolsPortable.GetMemberName<ILantavoTarget, long>(x => x.Id);
        public static readonly string DisplayNamePropertyName = LantavoNewToolsPortable.GetMemberName<ILantavoTarget, string>(x => x.DisplayName);
        public static readonly string DescriptionPropertyName = LantavoNewToolsPortable.GetMemberName<ILantavoTarget, string>(x => x.Description);
        public static readonly string IsAvailablePropertyName = LantavoNewToolsPortable.GetMemberName<ILantavoTarget, bool>(x => x.IsAvailable);
        public static readonly string IsPausedPropertyName = LantavoNewToolsPortable.GetMemberName<ILantavoTarget, bool>(x => x.IsPaused);
        public static readonly string IsInConfigurationPropertyName = LantavoNewToolsPortable.GetMemberName<ILantavoTarget, bool>(x => x.IsInConfiguration);
    }
}
