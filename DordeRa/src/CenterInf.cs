/*
 * Reads the current customer's type, name and code from ActivationModule.LastResult on every
 * access. Its update method cannot change customer data.
 */
using System;
using BralaTix;
using System.Windows;
using DordeRa.Activation;
using Ionic.Zlib;

namespace DordeRa
{
    public class CenterInf
    {
        public enum CenterType { Clinic = 0, DoctorOffice = 1 }
        public static CenterType customerType
        {
            get { return ActivationModule.LastResult.IsClinic ? CenterType.Clinic : CenterType.DoctorOffice; }
        }
        public static string customerName
        {
            get { return ActivationModule.LastResult.CustomerName; }
        }
        public static string customerCode
        {
            get { return ActivationModule.LastResult.CustomerCode; }
        }

        /// <summary>
        /// Throws and catches its own exception, so every call shows that message as an error and
        /// returns false without changing anything.
        /// </summary>
        public static bool UpdateCustomerData(string CustomerCode, string CustomerName, bool IsClinic)
        {
            try
            {
                throw new Exception("programmer exception for activation change");
            }
            catch (Exception ex)
            {
                ParizMessage.ShowOkMessage(ex.Message,ParizMessageIcon.Error,"خطا");
                return false;
            }

        }
    }
}
