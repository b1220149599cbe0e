/*
 * Treats two loan messages as equal when both the loan id and the message text match; a null
 * argument is never equal, even when both are null.
 */
namespace Zenlaria.Shared.Api.Models.CustomerPortal.Loan;

public class LoanMessageComparer : IEqualityComparer<LoanMessage>
{
    public bool Equals(LoanMessage? x, LoanMessage? y)
    {
        if (x == null || y == null)
        {
            return false;
        }

        // check whether the objects are same object.
        if (ReferenceEquals(x, y))
        {
            return true;
        }

        return x.LoanId.Equals(y.LoanId) && x.Message!.Equals(y.Message);
    }


    public int GetHashCode(LoanMessage obj)
    {
        // The hash comes from the id and text joined together; for example, id 12 with "Due"
        // hashes "12Due", so equal pairs hash alike.
        string code = obj.LoanId.ToString() + obj.Message;

        return code.GetHashCode();
    }
}
