/*
 * Employee master record with no behaviour. It holds identity papers, pay and allowance amounts,
 * document images with their file names, and integer links to department, project and branch.
 * Every date property is a non-nullable DateTime, so a date never recorded reads as
 * DateTime.MinValue rather than null, and callers must treat that value as absent. Image
 * properties are byte arrays that stay null until loaded. Each sits beside a string file name that
 * nothing in this class keeps in step with it.
 */
using System;

namespace LORROTEC.Models.Models.Masters
{
    public class EmployeeMaster
    {
        public int EmployeeId { get; set; }
        public string EmpName { get; set; }
        public string Title { get; set; }
        public string IqamaNo { get; set; }
        public string Nationality { get; set; }
        public DateTime IqamaExpiryDate { get; set; }
        public string PassportNo { get; set; }
        public DateTime PassportExpiry { get; set; }
        /// <summary>
        /// The Arabic expiry properties are separate DateTime values from their plain counterparts.
        /// Nothing here derives one from the other.
        /// </summary>
        public DateTime IqamaExpiryDateArabic { get; set; }
        public DateTime PassPortArabicExpire { get; set; }
        public string LicenceNo { get; set; }
        public DateTime LicenceExpire { get; set; }
        public DateTime LicenceArabicExpire { get; set; }
        public string Mobileno { get; set; }
        /// <summary>
        /// Salary, target and allowance amounts are decimals and default to zero.
        /// </summary>
        public decimal BasicSalary { get; set; }
        public string BloodGroup { get; set; }
        public DateTime JoiningDate { get; set; }
        /// <summary>
        /// Photo holds the employee picture as raw bytes. The class does not record its format.
        /// </summary>
        public Byte[] Photo { get; set; }
        public string HealthInsNo { get; set; }
        public DateTime HealthInsArabicExpire { get; set; }
        public DateTime HealthInsExpire { get; set; }
        public string IbanNo { get; set; }
        public string BankCode { get; set; }
        public string ShortName { get; set; }
        public DateTime DOB { get; set; }
        public string HealthCardNo { get; set; }
        public DateTime HealthCardExpDate { get; set; }
        public DateTime LeavePerYear { get; set; }
        public string Agreement { get; set; }
        public DateTime AgreementStartDate { get; set; }
        public DateTime AgreementEndDate { get; set; }
        public string DriverCard { get; set; }
        public DateTime DrivercardIssueDate { get; set; }
        public DateTime DrivercardExpiryDate { get; set; }
        public DateTime Otherallow { get; set; }
        /// <summary>
        /// FK_DepartmentId pairs with Department.DepartmentId.
        /// </summary>
        public int FK_DepartmentId { get; set; }
        public string FoodAcco { get; set; }
        public string Transport { get; set; }
        public decimal Target { get; set; }
        public decimal FoodAllowance { get; set; }
        public decimal TravelAllowance { get; set; }
        public decimal OtherAllowance { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// RegularHour is an int, while CostPerHour, OverTime and CostPerOT are decimals. No
        /// product of hours and rates is computed here.
        /// </summary>
        public int RegularHour { get; set; }
        public decimal CostPerHour { get; set; }
        public decimal OverTime { get; set; }
        public decimal CostPerOT { get; set; }
        public string ThirdPartyId { get; set; }
        public string PortID { get; set; }
        public string OtherId { get; set; }
        public DateTime AramcoIdDate { get; set; }
        public DateTime ThirdPartyIdDate { get; set; }
        public DateTime PortIdDate { get; set; }
        public DateTime OtherIdDate { get; set; }
        public string Emptype { get; set; }
        /// <summary>
        /// The Photo arrays from here to PhotoDrivingLicence match by name the FileName strings
        /// that follow.
        /// </summary>
        public Byte[] PhotoAramco { get; set; }
        public Byte[] PhotoPortId { get; set; }
        public Byte[] PhotoThirdPartyId { get; set; }
        public Byte[] PhotoOtherId { get; set; }
        public Byte[] PhotoAgreement { get; set; }
        public Byte[] PhotoIqama { get; set; }
        public Byte[] PhotoPassportPage1 { get; set; }
        public Byte[] PhotoPassportPage2 { get; set; }
        public Byte[] PhotoVisaCopy { get; set; }
        public Byte[] PhotoDrivingLicence { get; set; }
        public string AramcoIdFileName { get; set; }
        public string PortIdFileName { get; set; }
        public string ThirdPartyIdFileName { get; set; }
        public string OtherIdFileName { get; set; }
        public string AgreementFileName { get; set; }
        public string IqamaFileName { get; set; }
        public string PassportPage1FileName { get; set; }
        public string PassportPage2FileName { get; set; }
        public string VisaCopyFileName { get; set; }
        public string DrivingLicenseFileName { get; set; }
        public string AramcoId { get; set; }
        public string BankName { get; set; }
        public string SUPPLIERCODE { get; set; }
        public string Suppliername { get; set; }
        public string Fat { get; set; }
        /// <summary>
        /// FK_ProjectId and FK_BranchId read as zero when unset.
        /// </summary>
        public int FK_ProjectId { get; set; }
        public int FK_BranchId { get; set; }
    }
}
