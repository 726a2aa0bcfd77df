/*
 * Supplies the IncludeDetails extension that CardsRepository.WithDetailsAsync applies to its Cards
 * query before returning it.
 */
using System.Linq;

namespace QuaviNia.XTime.CreditCard.Card;
public static class CardsEfCoreQueryableExtensions
{
    public static IQueryable<Cards> IncludeDetails(this IQueryable<Cards> queryable, bool include = true)
    {
        if (!include)
        {
            return queryable;
        }

        return queryable;
    }
}
