/*
 * Supplies the IncludeDetails extension that UserCardsRepository.WithDetailsAsync applies to its
 * UserCards query before returning it.
 */
using System.Linq;

namespace QuaviNia.XTime.CreditCard.Card;
public static class UserCardsEfCoreQueryableExtensions
{
    public static IQueryable<UserCards> IncludeDetails(this IQueryable<UserCards> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
