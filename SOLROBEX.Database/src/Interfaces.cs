/*
 * Declares a three-value rule enum and a generic getter returning T for a U.
 */
namespace SOLROBEX.Database
{
    public enum ReplaceRuleToApply { None, ReplaceCancel, Cancel };

    public interface IGetValue<T, U>
    {
        T Get(U u);
    }
}
