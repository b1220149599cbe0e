/*
 * Holds the XML object model for a credit-bureau request and response document rooted at
 * creditBureau, plus static helpers that move that model to and from the wire. A caller builds a
 * CreditBureau graph and turns it into an XML string with SerializeToXml. SendRequest then patches
 * that string and posts it over HTTPS with a client certificate, returning the response body as
 * text. DeserializeFromXml maps that text back onto the same nested classes. The helpers share no
 * state: each SendRequest call builds its own certificate, handler and HttpClient.
 */
using System.Net.Security;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Zenlaria.Shared.Api.Models.Reports.TransUnion;

/// <summary>
/// Only a container: the nested classes map elements one to one, and the four static members at the
/// end do all the work.
/// </summary>
public class TransUnionClient
{
    /// <summary>
    /// XmlRoot on this and the other nested types only takes effect when that type is the top
    /// object handed to XmlSerializer. When the type appears as a field, the name in that field's
    /// XmlElement attribute is used instead, so renaming an element means editing the field
    /// attribute.
    /// </summary>
    [XmlRoot(ElementName = "transactionControl")]
    [global::System.Serializable]
    public class TransactionControl
    {
        /// <summary>
        /// XmlSerializer leaves out string fields that are null, so a request can leave optional
        /// parts unset without writing empty elements.
        /// </summary>
        [XmlElement("userRefNumber")]
        public string UserRefNumber;

        [XmlElement("subscriber")]
        public TransactionControlSubscriber Subscriber;

        [XmlElement("options")]
        public TransactionControlOptions Options;

        [XmlElement("tracking")]
        public TransactionControlTracking Tracking;

        /// <summary>
        /// Holds a vendor and software block written inside transactionControl, after tracking, in
        /// the order the fields are declared.
        /// </summary>
        [XmlElement("clientVendorSoftware")]
        public ClientVendorSoftware ClientVendorSoftware;
    }

    [XmlRoot(ElementName = "clientVendorSoftware")]
    [global::System.Serializable]
    public class ClientVendorSoftware
    {
        [XmlElement("vendor")]
        public ClientVendor Vendor;

        [XmlElement("software")]
        public ClientSoftware Software;
    }

    [XmlRoot(ElementName = "vendor")]
    [global::System.Serializable]
    public class ClientVendor
    {
        /// <summary>
        /// Wraps the vendor name in ClientName, whose Unparsed array carries the actual text.
        /// </summary>
        [XmlElement("name")]
        public ClientName Name;

        [XmlElement("id")]
        public string Id;
    }

    [XmlRoot(ElementName = "software")]
    [global::System.Serializable]
    public class ClientSoftware
    {
        [XmlElement("version")]
        public string Version;
    }

    [XmlRoot(ElementName = "name")]
    [global::System.Serializable]
    public class ClientName
    {
        /// <summary>
        /// XmlElement on an array makes each entry its own sibling unparsed element with no
        /// wrapper, so two strings give two unparsed elements under name. A null array writes none.
        /// </summary>
        [XmlElement("unparsed")]
        public string[] Unparsed;
    }

    [XmlRoot(ElementName = "subscriber")]
    [global::System.Serializable]
    public class TransactionControlSubscriber
    {
        [XmlElement("industryCode")]
        public string IndustryCode;

        [XmlElement("memberCode")]
        public string MemberCode;

        [XmlElement("inquirySubscriberPrefixCode")]
        public string InquirySubscriberPrefixCode;

        /// <summary>
        /// Written as ordinary element text, so it appears in the string returned by SerializeToXml
        /// like any other field.
        /// </summary>
        [XmlElement("password")]
        public string Password;
    }

    [XmlRoot(ElementName = "options")]
    [global::System.Serializable]
    public class TransactionControlOptions
    {
        /// <summary>
        /// Options are free strings; nothing here checks them against a list of allowed codes.
        /// </summary>
        [XmlElement("processingEnvironment")]
        public string ProcessingEnvironment;

        [XmlElement("country")]
        public string Country;

        [XmlElement("language")]
        public string Language;

        [XmlElement("contractualRelationship")]
        public string ContractualRelationship;

        [XmlElement("pointOfSaleIndicator")]
        public string PointOfSaleIndicator;
    }

    [XmlRoot(ElementName = "tracking")]
    [global::System.Serializable]
    public class TransactionControlTracking
    {
        [XmlElement("inquiryECOADesignator")]
        public string transactionTimeStamp;
    }


    //REQUEST
    [XmlRoot(ElementName = "creditBureau", Namespace = "http://www.transunion.com/namespace")]
    [global::System.Serializable]
    public class CreditBureau
    {
        /// <summary>
        /// CreditBureau is the only type here whose root carries a namespace. Serializing or
        /// deserializing it at the top level therefore expects a creditBureau root in that
        /// namespace, and a response root with another name or namespace makes Deserialize throw
        /// InvalidOperationException.
        /// </summary>
        [XmlElement("document")]
        public string Document;

        //'Latest version is 'premium-03.0'
        [XmlElement("version")]
        public string Version;

        [XmlElement("transactionControl")]
        public TransactionControl TransactionControl;

        [XmlElement("product")]
        public Product Product;
    }

    [XmlRoot(ElementName = "product")]
    [global::System.Serializable]
    public class Product
    {
        /// <summary>
        /// Product is shared by request and response: the same class carries the requested code
        /// and, on reading, the error, subject records and embedded data that come back.
        /// </summary>
        [XmlElement("code")]
        public string Code;

        /// <summary>
        /// Filled when a response reports an error; when left null in a request, nothing is written
        /// for it.
        /// </summary>
        [XmlElement("error")]
        public Error error;

        [XmlElement("custom")]
        public ProductCustom Custom;

        [XmlElement("subject")]
        public ProductSubject Subject;


        [XmlElement("responseInstructions")]
        public ResponseInstructions ResponseInstructions;

        [XmlElement("permissiblePurpose")]
        public PermissiblePurpose PermissiblePurpose;

        /// <summary>
        /// Kept as raw text; no inner structure is parsed from it.
        /// </summary>
        [XmlElement("embeddedData")]
        public string EmbeddedData;
    }

    [XmlRoot(ElementName = "custom")]
    [global::System.Serializable]
    public class ProductCustom
    {
        [XmlElement("idManagerVerification")]
        public string IdManagerVerification;

        /// <summary>
        /// XmlSerializer looks for a ShouldSerialize method named after a member and asks it before
        /// writing that member. Returning true never asks it to skip idManagerVerification.
        /// </summary>
        public bool ShouldSerializeIdManagerVerification() => true;
    }

    [XmlRoot(ElementName = "error")]
    [global::System.Serializable]
    public class Error
    {
        [XmlElement("subjectNumber")]
        public string SubjectNumber;

        [XmlElement("code")]
        public string Code;

        [XmlElement("description")]
        public string Description;
    }

    [XmlRoot(ElementName = "subject")]
    public class ProductSubject
    {
        /// <summary>
        /// A value-type field is always written, so an unset subject writes number 0.
        /// </summary>
        [XmlElement("number")]
        public int Number;

        /// <summary>
        /// One subjectRecord element per array entry, with no wrapping element.
        /// </summary>
        [XmlElement("subjectRecord")]
        public SubjectRecord[] SubjectRecord;
    }

    [XmlRoot(ElementName = "subjectRecord")]
    [global::System.Serializable]
    public class SubjectRecord
    {
        /// <summary>
        /// The first five fields are the ones a response fills; addOnProduct entries can appear in
        /// both directions.
        /// </summary>
        [XmlElement("fileNumber")]
        public string FileNumber;

        [XmlElement("fileSummary")]
        public SubjectFileSummary FileSummary;

        [XmlElement("indicative")]
        public SubjectIndicative Indicative;

        [XmlElement("consumerFileData")]
        public SubjectConsumerFileData ConsumerFileData;

        [XmlElement("custom")]
        public SubjectCustom Custom;

        [XmlElement("addOnProduct")]
        public SubjectAddOnProduct[] AddOnProduct;
    }

    [XmlRoot(ElementName = "indicative")]
    [global::System.Serializable]
    public class SubjectIndicative
    {
        [XmlElement("name")]
        public IndicativeName Name;

        [XmlElement("address")]
        public IndicativeAddress Address;

        [XmlElement("socialSecurity")]
        public IndicativeSocialSecurity SocialSecurity;

        [XmlElement("phone")]
        public IndicativePhone Phone;

        /// <summary>
        /// Each array entry becomes its own employment element directly under indicative.
        /// </summary>
        [XmlElement("employment")]
        public IndicativeEmployment[] Employment;

        /// <summary>
        /// SendRequest rewrites the serialized opening tag of this element to add a source
        /// attribute.
        /// </summary>
        [XmlElement("age")]
        public int? Age;

        // ADDED THIS BECAUSE < OR > ON THIS PROPERTY TYPE CAUSED THE REQUEST TO FAIL.  THIS METHOD WILL BE EXECUTED BY SERIALIZATION LIBRARY AUTOMATICALLY
        public bool ShouldSerializeAge() => true;
    }

    [XmlRoot(ElementName = "person")]
    [global::System.Serializable]
    public class IndicativePerson
    {
        [XmlElement("first")]
        public string First;

        [XmlElement("middle")]
        public string Middle;

        [XmlElement("last")]
        public string Last;

        /// <summary>
        /// Repeated unparsed elements, one per string, for a name given as a whole rather than
        /// split into first, middle and last.
        /// </summary>
        [XmlElement("unparsed")]
        public string[] Unparsed;
    }

    [XmlRoot(ElementName = "name")]
    [global::System.Serializable]
    public class IndicativeName
    {
        [XmlElement("person")]
        public IndicativePerson Person;
    }

    [XmlRoot(ElementName = "address")]
    [global::System.Serializable]
    public class IndicativeAddress
    {
        [XmlElement("status")]
        public string Status;

        [XmlElement("qualifier")]
        public string Qualifier;

        [XmlElement("street")]
        public IndicativeStreet Street;

        [XmlElement("location")]
        public IndicativeLocation Location;

        /// <summary>
        /// Residence has a matching ShouldSerializeResidence below, so the serializer consults that
        /// method before writing it.
        /// </summary>
        [XmlElement("residence")]
        public string Residence;

        [XmlElement("dateReported")]
        public string DateReported;

        [XmlElement("custom")]
        public IndicativeAddressCustom Custom;

        /// <summary>
        /// Repeats as sibling unparsed elements, like the other string arrays here.
        /// </summary>
        [XmlElement("unparsed")]
        public string[] Unparsed;

        public bool ShouldSerializeResidence() => true; //ADDED or <> not valid.  Added bool and attribute value to serialize on return
    }

    [XmlRoot(ElementName = "custom")]
    [global::System.Serializable]
    public class IndicativeAddressCustom
    {
        /// <summary>
        /// Coordinates and census codes are kept as text, so no number parsing happens and the
        /// values round-trip unchanged.
        /// </summary>
        [XmlElement("latitude")]
        public string Latitude;

        [XmlElement("longitude")]
        public string Longitude;

        [XmlElement("msaCode")]
        public string MsaCode;

        [XmlElement("censusTractCode")]
        public string CensusTractCode;

        [XmlElement("censusTractSuffix")]
        public string CensusTractSuffix;

        [XmlElement("censusBlockCode")]
        public string CensusBlockCode;

        [XmlElement("sortZone")]
        public string SortZone;

        [XmlElement("blockGroupStatus")]
        public string BlockGroupStatus;

        [XmlElement("censusTractStatus")]
        public string CensusTractStatus;
    }

    [XmlRoot(ElementName = "street")]
    [global::System.Serializable]
    public class IndicativeStreet
    {
        [XmlElement("number")]
        public string Number;

        [XmlElement("name")]
        public string Name;

        [XmlElement("unparsed")]
        public string[] Unparsed;
    }

    [XmlRoot(ElementName = "location")]
    [global::System.Serializable]
    public class IndicativeLocation
    {
        [XmlElement("city")]
        public string City;

        [XmlElement("state")]
        public string State;

        [XmlElement("zipCode")]
        public string ZipCode;
    }

    [XmlRoot(ElementName = "socialSecurity")]
    [global::System.Serializable]
    public class IndicativeSocialSecurity
    {
        /// <summary>
        /// SendRequest inserts a source attribute into the socialSecurity opening tag, so this
        /// element needs no attribute field of its own.
        /// </summary>
        [XmlElement("number")]
        public string Number;
    }

    [XmlRoot(ElementName = "consumerFileData")]
    [global::System.Serializable]
    public class SubjectConsumerFileData
    {
        [XmlElement("owningBureau")]
        public RequestOwningBureau OwningBureau;
    }

    [XmlRoot(ElementName = "owningBureau")]
    [global::System.Serializable]
    public class RequestOwningBureau
    {
        /// <summary>
        /// Sent as text; the value is passed through without interpretation.
        /// </summary>
        [XmlElement("returnData")]
        public string ReturnData;
    }

    /// <summary>Area for custom returned REQUEST elements</summary>
    [XmlRoot(ElementName = "custom")]
    [global::System.Serializable]
    public class SubjectCustom
    {
        [XmlElement("credit")]
        public SubjectCredit Credit;
    }

    [XmlRoot(ElementName = "credit")]
    [global::System.Serializable]
    public class SubjectCredit
    {
        /// <summary>
        /// Trade and inquiry entries repeat directly under credit, one element per array item.
        /// </summary>
        [XmlElement("trade")]
        public SubjectCustomTrade[] Trade;

        [XmlElement("inquiry")]
        public SubjectCustomInquiry[] Inquiry;

        [XmlElement("creditSummary")]
        public SubjectCreditSummary CreditSummary;
    }

    [XmlRoot(ElementName = "inquiry")]
    [global::System.Serializable]
    public class SubjectCustomInquiry
    {
        /// <summary>
        /// The designator is kept as text here, as in the trade record.
        /// </summary>
        [XmlElement("ECOADesignator")]
        public string ECOADesignator;

        [XmlElement("subscriber")]
        public SubjectSubscriber Subscriber;

        /// <summary>
        /// The date child of inquiry, kept as plain text.
        /// </summary>
        [XmlElement("date")]
        public string Date;
    }

    [XmlRoot(ElementName = "trade")]
    [global::System.Serializable]
    public class SubjectCustomTrade
    {
        [XmlElement("subscriber")]
        public SubjectSubscriber Subscriber;
        
        [XmlElement("portfolioType")]
        public string PortfolioType;
        
        [XmlElement("accountNumber")]
        public string accountNumber;
        
        [XmlElement("ECOADesignator")]
        public string ECOADesignator;
        
        //YYYYMM
        [XmlElement("dateOpened")]
        public string DateOpened;
        
        /// <summary>
        /// Stored as text like dateOpened, so the format is whatever the response carries.
        /// </summary>
        [XmlElement("dateEffective")]
        public string DateEffective;
        
        /// <summary>
        /// Money values are strings, so leading zeros or signs in the response are kept as they
        /// are.
        /// </summary>
        [XmlElement("currentBalance")]
        public string CurrentBalance;
        
        [XmlElement("highCredit")]
        public string HighCredit;
        
        [XmlElement("accountRating")]
        public string AccountRating;
        
        [XmlElement("remark")]
        public SubjectCustomTradeRemark Remark;
        
        [XmlElement("terms")]
        public SubjectCustomTradeTerms Terms;
        
        [XmlElement("account")]
        public SubjectCustomTradeAccount Account;
        
        /// <summary>
        /// Also text, like the balances above it.
        /// </summary>
        [XmlElement("pastDue")]
        public string PastDue;
        
        /// <summary>
        /// Payment history is split into maximum delinquency, a pattern string and late counters,
        /// each in its own class below.
        /// </summary>
        [XmlElement("paymentHistory")]
        public SubjectCustomTradePaymentHistory PaymentHistory;
        
        [XmlElement("mostRecentPayment")]
        public SubjectCustomTradeMostRecentPayment MostRecentPayment;
        
        [XmlElement("updateMethod")]
        public string UpdateMethod;
    }

    [XmlRoot(ElementName = "terms")]
    [global::System.Serializable]
    public class SubjectCustomTradeTerms
    {
        [XmlElement("paymentScheduleMonthCount")]
        public string PaymentScheduleMonthCount;

        [XmlElement("scheduledMonthlyPayment")]
        public string ScheduledMonthlyPayment;
    }

    [XmlRoot(ElementName = "remark")]
    [global::System.Serializable]
    public class SubjectCustomTradeRemark
    {
        [XmlElement("code")]
        public string Code;

        [XmlElement("type")]
        public string Type;
    }

    [XmlRoot(ElementName = "account")]
    [global::System.Serializable]
    public class SubjectCustomTradeAccount
    {
        [XmlElement("type")]
        public string Type;
    }

    [XmlRoot(ElementName = "mostRecentPayment")]
    [global::System.Serializable]
    public class SubjectCustomTradeMostRecentPayment
    {
        [XmlElement("type")]
        public string Type;
    }

    [XmlRoot(ElementName = "paymentHistory")]
    [global::System.Serializable]
    public class SubjectCustomTradePaymentHistory
    {
        [XmlElement("maxDelinquency")]
        public PaymentHistoryMaxDelinquency MaxDelinquency;

        [XmlElement("paymentPattern")]
        public PaymentHistoryPaymentPattern PaymentPattern;

        [XmlElement("historicalCounters")]
        public PaymentHistoryHistoricalCounters HistoricalCounters;
    }

    [XmlRoot(ElementName = "maxDelinquency")]
    [global::System.Serializable]
    public class PaymentHistoryMaxDelinquency
    {
        /// <summary>
        /// Read from the earliest element; deserializing text other than an XML boolean (true,
        /// false, 1 or 0) throws.
        /// </summary>
        [XmlElement("earliest")]
        public bool Earliester;
    }

    [XmlRoot(ElementName = "paymentPattern")]
    [global::System.Serializable]
    public class PaymentHistoryPaymentPattern
    {
        [XmlElement("startDate")]
        public string	StartDate;

        /// <summary>
        /// The pattern is kept as one opaque string, with no per-month splitting.
        /// </summary>
        [XmlElement("text")]
        public string	Text;
    }

    [XmlRoot(ElementName = "historicalCounters")]
    [global::System.Serializable]
    public class PaymentHistoryHistoricalCounters
    {
        /// <summary>
        /// Counters are kept as strings, so empty or non-numeric values do not make deserialization
        /// fail.
        /// </summary>
        [XmlElement("monthsReviewedCount")]
        public string MonthsReviewedCount;

        [XmlElement("late30DaysTotal")]
        public string Late30DaysTotal;

        [XmlElement("late60DaysTotal")]
        public string Late60DaysTotal;

        [XmlElement("late90DaysTotal")]
        public string Late90DaysTotal;
    }

    [XmlRoot(ElementName = "creditSummary")]
    [global::System.Serializable]
    public class SubjectCreditSummary
    {
        /// <summary>
        /// A bool field is always written, as true or false, even when the caller never set it.
        /// </summary>
        [XmlElement("returnAccountRating")]
        public bool	ReturnAccountRating;

        [XmlElement("revolvingAmount")]
        public SubjectRevolvingAmount RevolvingAmount;

        [XmlElement("openAmount")]
        public SubjectOpenAmount OpenAmount;
        
        [XmlElement("totalAmount")]
        public SubjectTotalAmount TotalAmount;
        
        [XmlElement("recordCounts")]
        public SubjectRecordCounts RecordCounts;
    }


    [XmlRoot(ElementName = "revolvingAmount")]
    [global::System.Serializable]
    public class SubjectRevolvingAmount
    {
        /// <summary>
        /// The revolving, open and total amount blocks use the same text-only fields; the totals
        /// block has no percentAvailableCredit.
        /// </summary>
        [XmlElement("percentAvailableCredit")]
        public string	PercentAvailableCredit;

        [XmlElement("highCredit")]
        public string HighCredit;

        [XmlElement("creditLimit")]
        public string CreditLimit;

        [XmlElement("currentBalance")]
        public string CurrentBalance;

        [XmlElement("pastDue")]
        public string PastDue;

        [XmlElement("monthlyPayment")]
        public string MonthlyPayment;
    }
    
    [XmlRoot(ElementName = "openAmount")]
    [global::System.Serializable]
    public class SubjectOpenAmount
    {
        [XmlElement("percentAvailableCredit")]
        public string	PercentAvailableCredit;

        [XmlElement("highCredit")]
        public string HighCredit;

        [XmlElement("creditLimit")]
        public string CreditLimit;

        [XmlElement("currentBalance")]
        public string CurrentBalance;

        [XmlElement("pastDue")]
        public string PastDue;

        [XmlElement("monthlyPayment")]
        public string MonthlyPayment;
    }

    [XmlRoot(ElementName = "totalAmount")]
    [global::System.Serializable]
    public class SubjectTotalAmount
    {
        [XmlElement("highCredit")]
        public string HighCredit;

        [XmlElement("creditLimit")]
        public string CreditLimit;

        [XmlElement("currentBalance")]
        public string CurrentBalance;

        [XmlElement("pastDue")]
        public string PastDue;

        [XmlElement("monthlyPayment")]
        public string MonthlyPayment;
    }

    [XmlRoot(ElementName = "recordCounts")]
    [global::System.Serializable]
    public class SubjectRecordCounts
    {
        /// <summary>
        /// Every count is text, so a maintainer converting these needs to handle blanks.
        /// </summary>
        [XmlElement("publicRecordCount")]
        public string PublicRecordCount;

        [XmlElement("collectionCount")]
        public string CollectionCount;

        [XmlElement("totalTradeCount")]
        public string TotalTradeCount;

        [XmlElement("negativeTradeCount")]
        public string NegativeTradeCount;

        [XmlElement("historicalNegativeTradeCount")]
        public string HistoricalNegativeTradeCount;

        [XmlElement("historicalNegativeOccurrencesCount")]
        public string HistoricalNegativeOccurrencesCount;

        [XmlElement("revolvingTradeCount")]
        public string RevolvingTradeCount;

        [XmlElement("installmentTradeCount")]
        public string InstallmentTradeCount;

        [XmlElement("mortgageTradeCount")]
        public string MortgageTradeCount;

        [XmlElement("openTradeCount")]
        public string OpenTradeCount;

        [XmlElement("unspecifiedTradeCount")]
        public string UnspecifiedTradeCount;

        [XmlElement("totalInquiryCount")]
        public string TotalInquiryCount;
    }

    [XmlRoot(ElementName = "addOnProduct")]
    [global::System.Serializable]
    public class SubjectAddOnProduct
    {
        /// <summary>
        /// Each add-on product repeats as its own addOnProduct element under subjectRecord; only
        /// the branches that match the code tend to be filled.
        /// </summary>
        [XmlElement("code")]
        public string Code;

        [XmlElement("status")]
        public string Status;

        [XmlElement("creditorContact")]
        public SubjectCreditorContact[] CreditorContact;

        [XmlElement("highRiskFraudAlert")]
        public string HighRiskFraudAlert;

        [XmlElement("scoreModel")]
        public SubjectScoreModel ScoreModel;

        [XmlElement("geoCode")]
        public SubjectGeoCode GeoCode;

        [XmlElement("idManagerVerification")]
        public SubjectIdManagerVerification IdManagerVerification;

        /// <summary>
        /// A non-nullable bool, so a request carrying an addOnProduct always includes
        /// scoreModelProduct with a value.
        /// </summary>
        [XmlElement("scoreModelProduct")]
        public bool ScoreModelProduct;

        /// <summary>
        /// Written as an element whose only content is the searchStatus attribute.
        /// </summary>
        [XmlElement("militaryLendingActSearch")]
        public AddOnProductMilitaryLendingAct MilitaryLendingAct;
    }

    [XmlRoot(ElementName = "militaryLendingActSearch")]
    [global::System.Serializable]
    public class AddOnProductMilitaryLendingAct
    {
        /// <summary>
        /// XmlAttribute puts this on the militaryLendingActSearch tag itself, for example
        /// searchStatus="x", rather than as a child element.
        /// </summary>
        [XmlAttribute("searchStatus")]
        public string SearchStatus;
    }


    [XmlRoot(ElementName = "geoCode")]
    [global::System.Serializable]
    public class SubjectGeoCode
    {
        /// <summary>
        /// Reuses IndicativeAddress, so its ShouldSerializeResidence also applies to addresses
        /// under geoCode.
        /// </summary>
        [XmlElement("address")]
        public IndicativeAddress Address;
    }

    [XmlRoot(ElementName = "idManagerVerification")]
    [global::System.Serializable]
    public class SubjectIdManagerVerification
    {
        /// <summary>
        /// Nested message element that carries only a code.
        /// </summary>
        [XmlElement("message")]
        public SubjectIdManagerVerificationMessage Message;
    }

    [XmlRoot(ElementName = "message")]
    [global::System.Serializable]
    public class SubjectIdManagerVerificationMessage
    {
        [XmlElement("code")]
        public string Code;
    }

    [XmlRoot(ElementName = "creditorContact")]
    [global::System.Serializable]
    public class SubjectCreditorContact
    {
        /// <summary>
        /// Kept as text, alongside a subscriber block that reuses the shared subscriber type.
        /// </summary>
        [XmlElement("decodeData")]
        public string DecodeData;

        [XmlElement("subscriber")]
        public SubjectSubscriber Subscriber;
    }

    [XmlRoot(ElementName = "subscriber")]
    [global::System.Serializable]
    public class SubjectSubscriber
    {
        [XmlElement("contactMethod")]
        public string ContactMethod;

        [XmlElement("industryCode")]
        public string IndustryCode;

        [XmlElement("memberCode")]
        public string MemberCode;

        [XmlElement("inquirySubscriberPrefixCode")]
        public string InquirySubscriberPrefixCode;

        /// <summary>
        /// Name, address and phone reuse the indicative types, so changing those classes changes
        /// subscriber output too.
        /// </summary>
        [XmlElement("name")]
        public IndicativeName Name;

        [XmlElement("address")]
        public IndicativeAddress Address;

        [XmlElement("phone")]
        public IndicativePhone Phone;
    }


    [XmlRoot(ElementName = "scoreModel")]
    [global::System.Serializable]
    public class SubjectScoreModel
    {
        [XmlElement("score")]
        public SubjectScore Score;
    }

    [XmlRoot(ElementName = "score")]
    [global::System.Serializable]
    public class SubjectScore
    {
        /// <summary>
        /// Results stay as a string; no numeric score is parsed.
        /// </summary>
        [XmlElement("results")]
        public string Results;

        [XmlElement("factors")]
        public SubjectFactors Factors;
    }

    [XmlRoot(ElementName = "factors")]
    [global::System.Serializable]
    public class SubjectFactors
    {
        /// <summary>
        /// One factor element per entry; each entry's rank and code are kept as text.
        /// </summary>
        [XmlElement("factor")]
        public SubjectFactor[] Factor;
    }

    [XmlRoot(ElementName = "factor")]
    [global::System.Serializable]
    public class SubjectFactor
    {
        [XmlElement("rank")]
        public string Rank;

        [XmlElement("code")]
        public string Code;
    }

    [XmlRoot(ElementName = "responseInstructions")]
    [global::System.Serializable]
    public class ResponseInstructions
    {
        //'Return Error Text in Product Output.  1 = True, 0 = False
        [XmlElement("returnErrorText")]
        public bool ReturnErrorText;

        //'Return XML in Product Output.
        [XmlElement("document")]
        public string	Document;

        //'Return HTML in Product Output.
        [XmlElement("printImage")]
        public string PrintImage;

        //'Return Embedded Data in Product Output.  Repeats that were passed in the request will be returned in the response.
        [XmlElement("embeddedData")]
        public string EmbeddedData;

        /// <summary>
        /// Tells XmlSerializer not to skip document; together with the next method it covers the
        /// two string instructions that have such a check.
        /// </summary>
        public bool ShouldSerializeDocument() => true;
        /// <summary>
        /// Same pattern for printImage; embeddedData has no such method and follows the default
        /// rule for strings.
        /// </summary>
        public bool ShouldSerializePrintImage() => true;
    }

    [XmlRoot(ElementName = "permissiblePurpose")]
    [global::System.Serializable]
    public class PermissiblePurpose
    {
        /// <summary>
        /// Written as the only child of permissiblePurpose.
        /// </summary>
        [XmlElement("inquiryECOADesignator")]
        public string InquiryECOADesignator;
    }

    [XmlRoot(ElementName = "fileSummary")]
    [global::System.Serializable]
    public class SubjectFileSummary
    {
        [XmlElement("fileHitIndicator")]
        public string FileHitIndicator;

        [XmlElement("ssnMatchIndicator")]
        public string SsnMatchIndicator;

        /// <summary>
        /// An XML boolean; reading text outside true, false, 1 or 0 throws.
        /// </summary>
        [XmlElement("consumerStatementIndicator")]
        public bool	ConsumerStatementIndicator;

        /// <summary>
        /// An int, so a response with an empty or non-numeric market element makes deserialization
        /// throw.
        /// </summary>
        [XmlElement("market")]
        public int	Market;

        [XmlElement("submarket")]
        public string Submarket;

        /// <summary>
        /// Suppression, do-not-promote, freeze, minor and disputed flags, each read as an XML
        /// boolean.
        /// </summary>
        [XmlElement("creditDataStatus")]
        public SubjectCreditDataStatus CreditDataStatus;

        [XmlElement("inFileSinceDate")]
        public string InFileSinceDate;
    }

    [XmlRoot(ElementName = "creditDataStatus")]
    [global::System.Serializable]
    public class SubjectCreditDataStatus
    {
        [XmlElement("suppressed")]
        public bool Suppressed;
        
        [XmlElement("doNotPromote")]
        public SubjectDoNotPromote DoNotPromote;
        
        [XmlElement("freeze")]
        public SubjectFreeze Freeze;
        
        [XmlElement("minor")]
        public bool	Minor;
        
        [XmlElement("disputed")]
        public bool	Disputed;
    }

    [XmlRoot(ElementName = "doNotPromote")]
    [global::System.Serializable]
    public class SubjectDoNotPromote
    {
        /// <summary>
        /// Single boolean child; doNotPromote and freeze are separate classes with the same shape.
        /// </summary>
        [XmlElement("indicator")]
        public bool	Indicator;
    }

    [XmlRoot(ElementName = "freeze")]
    [global::System.Serializable]
    public class SubjectFreeze
    {
        [XmlElement("indicator")]
        public bool	Indicator;
    }

    [XmlRoot(ElementName = "phone")]
    [global::System.Serializable]
    public class IndicativePhone
    {
        /// <summary>
        /// The phone element holds a nested number element, which splits the value into area code,
        /// exchange and suffix.
        /// </summary>
        [XmlElement("number")]
        public IndicativePhoneNumber Number;
    }

    [XmlRoot(ElementName = "number")]
    [global::System.Serializable]
    public class IndicativePhoneNumber
    {
        [XmlElement("qualifier")]
        public string Qualifier;

        [XmlElement("type")]
        public string Type;

        [XmlElement("areaCode")]
        public string AreaCode;
        
        [XmlElement("exchange")]
        public string Exchange;
        
        [XmlElement("suffix")]
        public string Suffix;
    }

    [XmlRoot(ElementName = "employment")]
    [global::System.Serializable]
    public class IndicativeEmployment
    {
        [XmlElement("employer")]
        public IndicativeEmployer Employer;
        
        [XmlElement("occupation")]
        public string Occupation;

        /// <summary>
        /// Reuses IndicativeAddress, so the employment address shares its fields and its
        /// ShouldSerializeResidence check.
        /// </summary>
        [XmlElement("address")]
        public IndicativeAddress Address;

        [XmlElement("dateOnFileSince")]
        public string DateOnFileSince;

        public object ShouldSerializeAddress() => true;
    }

    [XmlRoot(ElementName = "employer")]
    [global::System.Serializable]
    public class IndicativeEmployer
    {
        /// <summary>
        /// The employer name is given only as repeated unparsed strings.
        /// </summary>
        [XmlElement("unparsed")]
        public string[] Unparsed;
    }

    //sync
    public static string SendRequest(string requestBodyStr, string requestUri, string certData, string certPwd)
    {
        // Posts the given XML text to requestUri and returns the response body as a string. It
        // blocks the calling thread on both the send and the read, and throws on a non-success
        // status.
        var request = new HttpRequestMessage(HttpMethod.Post, requestUri);
        // Asks for an XML response; the body is still returned as plain text for
        // DeserializeFromXml to parse.
        request.Headers.Add("Accept", "application/xml");
        // Text replacement on the serialized XML, not on the object model, so it has to run after
        // SerializeToXml. For example, <socialSecurity> becomes <socialSecurity source="input">,
        // and every occurrence is changed.
        requestBodyStr = requestBodyStr.Replace("<socialSecurity", "<socialSecurity source=\"input\"");
        // Same rewrite for the age tag: <age> becomes <age source="input">.
        requestBodyStr = requestBodyStr.Replace("<age", "<age source=\"input\"");
        // StringContent built from a string alone sends the body as UTF-8 with a text/plain
        // content type, which matches the utf-8 declaration SerializeToXml writes.
        request.Content = new StringContent(requestBodyStr);
        
        // Load the certificate
        var certBytes = Convert.FromBase64String(certData);
        // certData must be base64, or Convert.FromBase64String throws FormatException. A wrong
        // certPwd or unreadable certificate bytes make the X509Certificate2 constructor throw
        // CryptographicException.
        var cert = new global::System.Security.Cryptography.X509Certificates.X509Certificate2(certBytes, certPwd);

        // Create the HttpClientHandler and add the certificate
        var handler = new HttpClientHandler();
        // Manual mode makes the handler present the certificates added to ClientCertificates
        // rather than choosing one from a store.
        handler.ClientCertificateOptions = ClientCertificateOption.Manual;
        handler.ClientCertificates.Add(cert);
        // The callback replaces the handler's own server-certificate decision for this client.
        handler.ServerCertificateCustomValidationCallback = 
            (req, certificate, chain, errs) =>
            {
                // Accepts the server only when the platform's chain and name checks reported no
                // errors; any SslPolicyErrors flag fails the TLS handshake.
                return errs == SslPolicyErrors.None;
            }; // Strict validation
        // A new handler and client per call, so certificate and validation settings never leak
        // between calls with different credentials.
        var client =  new HttpClient(handler);
        // Task.Run followed by .Result waits synchronously; a failure in SendAsync comes out
        // wrapped in an AggregateException rather than as the original exception.
        var response = Task.Run(async () =>
        {
            return await client.SendAsync(request);
        }).Result;
        // For example, a 500 response throws with the message "HTTP error: 500" followed by the
        // reason phrase; the body of an error response is not read.
        if (!response.IsSuccessStatusCode) 
            throw new HttpRequestException($"HTTP error: {(int)response.StatusCode} {response.ReasonPhrase}");
        // The body is read the same blocking way and returned unparsed; read failures also surface
        // inside AggregateException.
        return Task.Run(async () =>
        {
            return await response.Content.ReadAsStringAsync();
        }).Result;
        
    }

    /// <summary>
    /// val is passed by ref but only read. The writer reports UTF-8, so the XML declaration
    /// written into the string says utf-8, as StringContent sends the text in SendRequest.
    /// </summary>
    public static string SerializeToXml<T>(ref T val)
    {
        // Built for the static type T, so passing a variable typed as a base class serializes only
        // that type's members.
        var serializer = new XmlSerializer(typeof(T));
        var sb = new StringBuilder();
        // The writer appends into sb, so the text is taken from sb after Serialize returns, not
        // from the writer.
        using var writer = new Utf8StringWriter(sb);
        // XmlSerializer takes the encoding in its XML declaration from the writer's Encoding
        // property, which is why the subclass below overrides it.
        serializer.Serialize(writer, val);
        // Returns the full document, declaration included, ready for SendRequest.
        return sb.ToString();
    }

    /// <summary>
    /// A StringWriter that reports UTF-8 rather than UTF-16 as the encoding of what it holds.
    /// </summary>
    private sealed class Utf8StringWriter : StringWriter
    {
        /// <summary>
        /// Passes sb to StringWriter, so every write lands in the caller's builder.
        /// </summary>
        public Utf8StringWriter(StringBuilder sb) : base(sb) { }

        /// <summary>
        /// Only the reported encoding changes; the characters are still held as a .NET string.
        /// </summary>
        public override Encoding Encoding => Encoding.UTF8;
    }

    public static T DeserializeFromXml<T>(string s)
    {
        // Uses the same type mapping as SerializeToXml, so a response is read against these nested
        // classes' element names.
        var serializer = new XmlSerializer(typeof(T));
        // Reads from the string in memory; nothing is fetched or decoded from bytes here.
        using var reader = new StringReader(s);
        // Malformed XML, a root that does not match T, or text that cannot convert to a bool or
        // int field makes this throw InvalidOperationException with the cause as the inner
        // exception. Elements with no matching field are skipped.
        var deserialized = serializer.Deserialize(reader);
        // The serializer was built for T, so the cast matches the object it returns.
        return (T)deserialized;
    }
}
