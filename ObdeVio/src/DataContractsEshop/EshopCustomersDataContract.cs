/*
 * Holds the same customer members as EshopBririLorDataContract as plain settable properties with
 * no logic. It differs from that class in two ways: AddressDescr has no IgnoreDataMember, so
 * serializers write it, and Pin and Status carry the nocheck marker. Strings start as null,
 * WhatUpdate starts at 0 and both Boolean flags start as false, so an unfilled object reads as not
 * ok from the service and with terms not accepted.
 */
using System;

namespace ObdeVio.DataContractsEshop
{
    public class EshopCustomersDataContract
    {
        //#############################################################################################################################	
        //CUSTOMER
        //#############################################################################################################################	

        public String CustomerID { get; set; }

        //Token Aware
        public String Token { get; set; }       //TokenAWare 
        public String Token_guest { get; set; }

        public String LastName { get; set; } //nocheck//
        public String FirstName { get; set; } //nocheck//
        public String Telephone { get; set; } //nocheck//
        public String MobilePhone { get; set; } //nocheck//
        public String EMail { get; set; } //nocheck//

        //Billing Address
        public String AddressDescr { get; set; } //nocheck//
        /// <summary>
        /// AddressDescr above is serialized along with Address through City, since nothing here
        /// excludes it; mapping between the two contracts must account for that one difference.
        /// </summary>
        public String Address { get; set; } //nocheck//
        public String AddressNo { get; set; } //nocheck//
        public String Zip { get; set; } //nocheck//
        public String Area { get; set; } //nocheck//
        public String City { get; set; } //nocheck//

        //Billing Address 2
        public String Address2Descr { get; set; } //nocheck//
        public String Address2 { get; set; } //nocheck//
        public String AddressNo2 { get; set; } //nocheck//
        public String Zip2 { get; set; } //nocheck//
        public String Area2 { get; set; } //nocheck//
        public String City2 { get; set; } //nocheck//

        //Billing Address 3
        public String Address3Descr { get; set; } //nocheck//
        public String Address3 { get; set; } //nocheck//
        public String AddressNo3 { get; set; } //nocheck//
        public String Zip3 { get; set; } //nocheck//
        public String Area3 { get; set; } //nocheck//
        public String City3 { get; set; } //nocheck//

        /// <summary>
        /// Unlike the same pair in EshopBririLorDataContract, Pin and Status here carry the nocheck
        /// marker that the contact and address properties use.
        /// </summary>
        public String Pin { get; set; } //nocheck//
        public String Status { get; set; } //nocheck//

        //DATA IN OUT
        public String IFPointOut { get; set; }

        //BRIRILOR
        public String PassKey { get; set; }
        public String BririLorPinStatus { get; set; }

        //Service Ok
        public Boolean IfOkFromService { get; set; } = false; 
        /// <summary>
        /// ServiceResponse stays null and IfOkFromService stays false until a caller sets them.
        /// </summary>
        public String ServiceResponse { get; set; }

        //AFM
        public String Afm { get; set; }
        public String AfmDescr { get; set; }
        public String DOY { get; set; }

        //Billing Address BULK
        public String bulk_Address { get; set; }
        public String bulk_AddressNo { get; set; }
        public String bulk_Zip { get; set; }
        public String bulk_Area { get; set; }
        public String bulk_City { get; set; }

        public String Afm_Occupation { get; set; }

        //What update?
        public int WhatUpdate { get; set; }
     
        public bool IfTermsAccepted { get; set; } = false;

        /// <summary>
        /// LifeCard starts as null like every other string, so a reader must allow for an unset
        /// value.
        /// </summary>
        public String LifeCard { get; set; }
    }
}
