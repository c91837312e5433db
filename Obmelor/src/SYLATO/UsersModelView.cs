/*
 * Builds the user caller ID numbers and two caller ID mode entries as configuration data, and
 * names the parameters to request for a range of users. CreateData reads the slot and output
 * counts as its first two arguments, the same pair the constructor hands its base. The security
 * modes are static and shared by every instance; the output modes are built per instance because
 * they depend on the output count.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obmelor.Properties;

namespace Obmelor.SYLATO
{
	public class UsersModelView : ConfigurationModelView
	{
		/// <summary>
		/// Fills the three security modes once for all instances. Every entry has the name CLPEN
		/// and differs only by value: 0, 1 or 2.
		/// </summary>
		static UsersModelView()
		{
			_clipSecurityModes = new List<SimpleConfigurationData>();
			_clipSecurityModes.Add(new SimpleConfigurationData { Name = "CLPEN", Value = "0", Description = Resources.CallerIDDisabled });
			_clipSecurityModes.Add(new SimpleConfigurationData { Name = "CLPEN", Value = "1", Description = Resources.CallerIDONForSpecificUsers });
			_clipSecurityModes.Add(new SimpleConfigurationData { Name = "CLPEN", Value = "2", Description = Resources.CallerIDAllwaysON });			
		}

		private static List<SimpleConfigurationData> _clipSecurityModes;

		/// <summary>
		/// Its length follows the output count: 4 outputs give five entries (values 0 to 4), 2 or 3
		/// give three, and 1 or fewer give two.
		/// </summary>
		private List<SimpleConfigurationData> _clipOutputModes; 

		/// <summary>
		/// The model's entries whose values the two mode properties read and write.
		/// </summary>
		private SimpleConfigurationData _clipSecurityMode;
		private SimpleConfigurationData _clipOutputMode;

		public static IEnumerable<ConfigurationData> ClipSecurityModes
		{
			get { return _clipSecurityModes.AsReadOnly(); }
		}


		public IEnumerable<ConfigurationData> ClipOutputModes
		{
			get { return _clipOutputModes.AsReadOnly(); }
		}

		public BindingList<PhoneNumberConfigurationData> ClipList { get; set; }

		public ConfigurationData ClipSecurityMode
		{
			get { return GetConfigurationDataPropertyFromList(_clipSecurityMode, _clipSecurityModes, 0); }
			set { SetConfigurationDataProperty("ClipSecurityMode", _clipSecurityMode, value); }
		}

		public ConfigurationData ClipOutputMode
		{
			get { return GetConfigurationDataPropertyFromList(_clipOutputMode, _clipOutputModes, 0); }
			set { SetConfigurationDataProperty("ClipOutputMode", _clipOutputMode, value); }
		}
		
		public UsersModelView(IList<ConfigurationData> modelData, int userSlots, int outputs)
			: base(modelData, userSlots, outputs)
		{
		}

		/// <summary>
		/// Empties every user number, then selects security mode 1 and output mode 0, the same
		/// options CreateData starts the entries with.
		/// </summary>
		public override void ResetToDefaultData()
		{
			ResetUserClips();
			ClipSecurityMode = _clipSecurityModes[1];
			ClipOutputMode = _clipOutputModes[0];
		}

		protected override void CreateData(params object[] args)
		{
			int userSlots = (int)args[0];
			int outputs = (int)args[1];
			var template = "CLP{0}";			

			// Built here, not in the static constructor, because the options offered depend on
			// outputs.
			_clipOutputModes = new List<SimpleConfigurationData>();
			_clipOutputModes.Add(new SimpleConfigurationData() { Name = "CLPOU", Value = "0", Description = Resources.Disabled });
			_clipOutputModes.Add(new SimpleConfigurationData() { Name = "CLPOU", Value = "1", Description = Resources.Output1 });

			if (outputs > 1)
			{
				_clipOutputModes.Add(new SimpleConfigurationData() { Name = "CLPOU", Value = "2", Description = Resources.Output2 });
			}

			if (outputs == 4)
			{
				_clipOutputModes.Add(new SimpleConfigurationData() { Name = "CLPOU", Value = "3", Description = Resources.Output3 });
				_clipOutputModes.Add(new SimpleConfigurationData() { Name = "CLPOU", Value = "4", Description = Resources.Output4 });
			}

			ClipList = new BindingList<PhoneNumberConfigurationData>();
			// Slots are numbered from 1: three slots give CLP1, CLP2 and CLP3, each with an empty
			// value and an empty description.
			for (int i = 1; i < (userSlots + 1); i++)
			{
				var name = string.Format(template, i);
				PhoneNumberConfigurationData clip;
				CreateAndAddConfigurationEntry(out clip, name, String.Empty, String.Empty);
				ClipList.Add(clip);
			}

			// The mode entries start with the name, value and description of the chosen options.
			CreateAndAddConfigurationEntry(out _clipSecurityMode, _clipSecurityModes[1].Name, _clipSecurityModes[1].Value,
			                               _clipSecurityModes[1].Description);
			CreateAndAddConfigurationEntry(out _clipOutputMode, _clipOutputModes[0].Name, _clipOutputModes[0].Value,
			                               _clipOutputModes[0].Description);
		}

		/// <summary>
		/// args[0] and args[1] are the first and last user numbers, inclusive. As an iterator, it
		/// casts them only once enumeration starts. For 2 and 4 it yields CLPEN, CLPOU, then CLP2,
		/// CLP3 and CLP4.
		/// </summary>
		public override IEnumerable<String> GetConfigParameterNames(params object[] args)
		{
			var first = (int)args[0];
			var last = (int)args[1];

			var template = "CLP{0}";
			// The range runs from first to last, so only CLP names within that span that exist in
			// ClipList are yielded; a last below first - 1 throws.
			var range = Enumerable.Range(first, last - first + 1);

			yield return _clipSecurityMode.Name;
			yield return _clipOutputMode.Name;

			foreach (var element in range)
			{
				var clip = ClipList.SingleOrDefault(x => x.Name.Equals(string.Format(template, element)));
				if (clip != null)
				{
					yield return clip.Name;
				}
			}
		}

		/// <summary>
		/// Clears only the numbers' values and descriptions; the mode entries keep their choices.
		/// </summary>
		public void ResetUserClips()
		{
			foreach (var element in ClipList)
			{
				element.Value = string.Empty;
				element.Description = string.Empty;
			}
		}
	}
}
