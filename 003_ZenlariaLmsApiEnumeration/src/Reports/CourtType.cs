/*
 * Lists the kinds of court a report record can name, and pairs each one with its display text
 * through DescriptionAttribute. No member sets an explicit value, so each takes its position
 * counted from zero. Inserting or reordering members shifts every stored number after that point.
 */
using System.ComponentModel;

namespace Zenlaria.Lms.Api.Enumeration.Reports
{
    /// <summary>
    /// The type of court.
    /// </summary>
    public enum CourtType
    {
        /// <summary>
        /// Takes value 0. Since there is no None member, this is also what default(CourtType) and
        /// any unset field hold.
        /// </summary>
        [Description("Associate Court")]
        associate,

        [Description("U.S. Bankruptcy Court")]
        usBankruptcy,

        [Description("County Auditor")]
        countryAuditor,

        [Description("County Clerk")]
        countyClerk,

        [Description("Chancery Court")]
        chancery,

        [Description("Circuit Court")]
        circuit,

        [Description("County Court at Law")]
        countyCourtAtLaw,

        [Description("Conciliation Court")]
        conciliation,

        [Description("Common Claims")]
        commonClaims,

        [Description("Common Pleas")]
        commonPleas,

        [Description("County Recorder")]
        countyRecorder,

        /// <summary>
        /// County is 11 and countyCourtAtLaw is 6, so neighbouring names do not mean neighbouring
        /// values.
        /// </summary>
        [Description("County Court")]
        county,

        [Description("City Court")]
        city,

        [Description("District Court")]
        district,

        [Description("Domestic Court")]
        domestic,

        [Description("District Judge System")]
        districtJudgeSystem,

        [Description("Federal District")]
        federalDistrict,

        [Description("General Sessions")]
        generalSessions,

        [Description("Inferior Court")]
        inferior,

        [Description("Justice of the Peace")]
        justiceOfThePeace,

        [Description("Magistrate Court")]
        magistrate,

        [Description("Municipal Court")]
        municipal,

        [Description("Magisterial Court")]
        magisterial,

        [Description("Parish Court")]
        parish,

        [Description("Probate Court")]
        probate,

        [Description("Recorder of Deeds")]
        recorderOfDeeds,

        [Description("Small Claims")]
        smallClaims,

        [Description("State Court")]
        state,

        /// <summary>
        /// Last of the 29 members, so its value is 28. A member added after it gets 29 and leaves
        /// all existing values unchanged.
        /// </summary>
        [Description("Superior Court")]
        superior,
    }
}
