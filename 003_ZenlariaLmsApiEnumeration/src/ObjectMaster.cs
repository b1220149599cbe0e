/*
 * Object kinds numbered implicitly from Customer as 1 up to CustomerRequest as 13.
 */
namespace Zenlaria.Lms.Api.Enumeration;

public enum ObjectMaster
{
    Customer = 1,
    Transaction,
    PaymentPlan,
    Appointment,
    UserCashDrawer,
    TimeClockComment,
    LoanRequest,
    StoreCashDrawer,
    Maker,
    Store,
    LoanNote,
    Workflow,
    CustomerRequest
}
