using System;
using System.Configuration;
using System.Diagnostics;

namespace Obmelor.Properties {
	[System.CodeDom.Compiler.GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "10.0.0.0")]
	internal sealed class Settings : ApplicationSettingsBase {

		private const string PORT_DEFAULT = "UrlPortDefault";
		private const string PORT = "UrlPort";
		private const string URL_PRIMARY = "UrlAddressPrimary";
		private const string URL_SECONDARY = "UrlAddressSecondary";
		private const string URL_PRIMARY_DEFAULT = "UrlAddressPrimaryDefault";
		private const string URL_SECONDARY_DEFAULT = "UrlAddressSecondaryDefault";
		private const string URL_SECONDARY_PATH = "UrlSecondaryFolderPath";
		private const string DEFAULT_PORT_VALUE = "2030";

		private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

		public Settings()
			: base() {
			SetMarsContextSettings();
			SetIxroRaContextSettings();
			SetNoLogoContextSettings();
			SetElrotraLogoContextSettings();
			SetGarberoLogoContextSettings();
			SetValroTiaLogoContextSettings();
			SetGalverenLogoContextSettings();
			SetMeldarelLogoContextSettings();
			this.SettingsSaving += this.SettingsSavingEventHandler;
		}
		
		[Conditional("IXRORA")]
		private void SetIxroRaContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/IxroRa/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/IxroRa/";
			CheckAndSetEmptySettings();
		}

		[Conditional("MARSLOGO")]
		[Conditional("TEST")]
		private void SetMarsContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/EasySet/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/EasySet/";
			CheckAndSetEmptySettings();
		}

		[Conditional("NOLOGO")]
		private void SetNoLogoContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/EasySetNoLogo/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/EasySetNoLogo/";
			CheckAndSetEmptySettings();
		}

		[Conditional("ARNOLDLOGO")]
		private void SetElrotraLogoContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/EasySet_Elrotra/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/EasySetElrotra/";
			CheckAndSetEmptySettings();
		}

		[Conditional("INDEXALOGO")]
		private void SetGarberoLogoContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/EasySet_Garbero/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/EasySetGarbero/";
			CheckAndSetEmptySettings();
		}

		[Conditional("VALROTIA")]
		private void SetValroTiaLogoContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/EasySetValroTia/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/EasySetValroTia/";
			CheckAndSetEmptySettings();
		}

		[Conditional("GALVEREN")]
		private void SetGalverenLogoContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/EasySetGalveren/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/EasySetGalveren/";
			CheckAndSetEmptySettings();
		}

		[Conditional("MELDAREL")]
		private void SetMeldarelLogoContextSettings() {
			this[URL_PRIMARY_DEFAULT] = "http://updates.example/SW/Updates/EasySetMeldarel/";
			this[URL_SECONDARY_DEFAULT] = "http://203.0.113.10";
			this[PORT_DEFAULT] = DEFAULT_PORT_VALUE;
			this[URL_SECONDARY_PATH] = "/files/EasySetMeldarel/";
			CheckAndSetEmptySettings();
		}

		private void CheckAndSetEmptySettings() {
			if (String.IsNullOrEmpty((string)this[URL_PRIMARY])) {
				this[URL_PRIMARY] = this[URL_PRIMARY_DEFAULT];
			}

			if (String.IsNullOrEmpty((string)this[URL_SECONDARY])) {
				this[URL_SECONDARY] = this[URL_SECONDARY_DEFAULT];
			}

			if (String.IsNullOrEmpty((string)this[PORT])) {
				this[PORT] = this[PORT_DEFAULT];
			}
		}

		private void SettingChangingEventHandler(object sender, System.Configuration.SettingChangingEventArgs e) {
		}

		/// <summary>
		/// Mono writes a user setting that still has its default value as an empty value, which
		/// reads back as "" (ApplicationName, UrlVersionFile, ...); assigning every user setting to
		/// itself first makes it write the value.
		/// </summary>
		private void SettingsSavingEventHandler(object sender, System.ComponentModel.CancelEventArgs e) {
			foreach (SettingsProperty property in this.Properties) {
				if (property.Attributes[typeof(UserScopedSettingAttribute)] != null) {
					this[property.Name] = this[property.Name];
				}
			}
		}

		public static Settings Default {
			get {
				return defaultInstance;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string Language {
			get {
				return ((string)(this["Language"]));
			}
			set {
				this["Language"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		public DateTime MessageDate {
			get {
				return ((DateTime)(this["MessageDate"]));
			}
			set {
				this["MessageDate"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool DateSet {
			get {
				return ((bool)(this["DateSet"]));
			}
			set {
				this["DateSet"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("0")]
		public int SentMessages {
			get {
				return ((int)(this["SentMessages"]));
			}
			set {
				this["SentMessages"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool ShowLog {
			get {
				return ((bool)(this["ShowLog"]));
			}
			set {
				this["ShowLog"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string UrlAddressPrimary {
			get {
				return ((string)(this[URL_PRIMARY]));
			}
			set {
				this[URL_PRIMARY] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string UrlAddressSecondary {
			get {
				return ((string)(this[URL_SECONDARY]));
			}
			set {
				this[URL_SECONDARY] = value;
			}
		}

		[ApplicationScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string UrlAddressPrimaryDefault {
			get {
				return ((string)(this[URL_PRIMARY_DEFAULT]));
			}
		}

		[ApplicationScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("http://203.0.113.10")]
		public string UrlAddressSecondaryDefault {
			get {
				return ((string)(this[URL_SECONDARY_DEFAULT]));
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("2030")]
		public string UrlPort {
			get {
				return ((string)(this[PORT]));
			}
			set {
				this[PORT] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string UrlSecondaryFolderPath {
			get {
				return ((string)(this[URL_SECONDARY_PATH]));
			}
			set {
				this[URL_SECONDARY_PATH] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("updateVersion.txt")]
		public string UrlVersionFile {
			get {
				return ((string)(this["UrlVersionFile"]));
			}
			set {
				this["UrlVersionFile"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("1753-01-01")]
		public DateTime LastUpdateSearch {
			get {
				return ((DateTime)(this["LastUpdateSearch"]));
			}
			set {
				this["LastUpdateSearch"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool UrlSecondaryDisabled {
			get {
				return ((bool)(this["UrlSecondaryDisabled"]));
			}
			set {
				this["UrlSecondaryDisabled"] = value;
			}
		}

		[ApplicationScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("2030")]
		public string UrlPortDefault {
			get {
				return ((string)(this[PORT_DEFAULT]));
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("True")]
		public bool SoftwareUpdateEnabled {
			get {
				return ((bool)(this["SoftwareUpdateEnabled"]));
			}
			set {
				this["SoftwareUpdateEnabled"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("EasySet")]
		public string ApplicationName {
			get {
				return ((string)(this["ApplicationName"]));
			}
			set {
				this["ApplicationName"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("True")]
		public bool ShowCompanyLogo {
			get {
				return ((bool)(this["ShowCompanyLogo"]));
			}
			set {
				this["ShowCompanyLogo"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool UserClipsSendAll {
			get {
				return ((bool)(this["UserClipsSendAll"]));
			}
			set {
				this["UserClipsSendAll"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool PinCodesSendAll {
			get {
				return ((bool)(this["PinCodesSendAll"]));
			}
			set {
				this["PinCodesSendAll"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool IntercomGroupsSendAll {
			get {
				return ((bool)(this["IntercomGroupsSendAll"]));
			}
			set {
				this["IntercomGroupsSendAll"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("0")]
		public int Protocol {
			get {
				return ((int)(this["Protocol"]));
			}
			set {
				this["Protocol"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string RemotePhoneNumber {
			get {
				return ((string)(this["RemotePhoneNumber"]));
			}
			set {
				this["RemotePhoneNumber"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string FtpUser {
			get {
				return ((string)(this["FtpUser"]));
			}
			set {
				this["FtpUser"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string FtpPass {
			get {
				return ((string)(this["FtpPass"]));
			}
			set {
				this["FtpPass"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("True")]
		public bool FirstLaunch {
			get {
				return ((bool)(this["FirstLaunch"]));
			}
			set {
				this["FirstLaunch"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool FtpUserSubmitted {
			get {
				return ((bool)(this["FtpUserSubmitted"]));
			}
			set {
				this["FtpUserSubmitted"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("ftp://203.0.113.20/")]
		public string FtpServerUrl {
			get {
				return ((string)(this["FtpServerUrl"]));
			}
			set {
				this["FtpServerUrl"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string Apn {
			get {
				return ((string)(this["Apn"]));
			}
			set {
				this["Apn"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string IspUser {
			get {
				return ((string)(this["IspUser"]));
			}
			set {
				this["IspUser"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("")]
		public string IspPass {
			get {
				return ((string)(this["IspPass"]));
			}
			set {
				this["IspPass"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("0")]
		public int IspSelected {
			get {
				return ((int)(this["IspSelected"]));
			}
			set {
				this["IspSelected"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("False")]
		public bool SpinCodesSendAll {
			get {
				return ((bool)(this["SpinCodesSendAll"]));
			}
			set {
				this["SpinCodesSendAll"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("True")]
		public bool AddScannedCodes {
			get {
				return ((bool)(this["AddScannedCodes"]));
			}
			set {
				this["AddScannedCodes"] = value;
			}
		}

		[UserScopedSetting()]
		[DebuggerNonUserCode()]
		[DefaultSettingValue("0")]
		public int SelectedPinCodesTable {
			get {
				return ((int)(this["SelectedPinCodesTable"]));
			}
			set {
				this["SelectedPinCodesTable"] = value;
			}
		}
	}

}
