/*
 * Holds a fixed, in-memory table that maps each display name to a FlagItem carrying a flag name,
 * an icon name, a continent label and an optional weight. The table is one public static
 * dictionary, so the whole process shares it, and it is filled when the class is first touched.
 * Continent labels are Chinese strings: Asia, Europe, Africa, the Americas and Oceania, plus "其他"
 * ("other"). Russia and Turkey each carry a label of their own. Only three entries set weight:
 * Afghanistan, United Nations and the btn_nation_none placeholder. Every other entry keeps
 * whatever weight FlagItem gives by default.
 */
using System.Collections.Generic;
namespace Mass.StaticData.Flag
{
	/// <summary>
	/// Carries no methods, only the static Data table, so callers read and enumerate Flag.Data
	/// directly. Any code that adds, removes or replaces an entry changes the table for every other
	/// reader in the process, because the field is neither readonly nor wrapped.
	/// </summary>
	public class Flag
	{
		/// <summary>
		/// Each key is the same string as its entry's flag and icon values, so a name found in
		/// either field can be looked up here again. Lookups use the default ordinal,
		/// case-sensitive string comparer, so keys must match exactly as written, spaces and
		/// parentheses included. A repeated key in this initializer throws when the type first
		/// initializes, so each new entry needs a unique name. Dictionary enumeration order is not
		/// guaranteed to follow this listing, so callers that want a fixed order must sort by
		/// weight, continent or name themselves.
		/// </summary>
		public static Dictionary<string, FlagItem> Data = new Dictionary<string, FlagItem>
		{
		{
			"Afghanistan",
			new FlagItem {flag = "Afghanistan", continent = "亚洲", icon = "Afghanistan", weight=1}
		},
		{
			"Albania",
			new FlagItem {flag = "Albania", continent = "欧洲", icon = "Albania"}
		},
		{
			"Algeria",
			new FlagItem {flag = "Algeria", continent = "非洲", icon = "Algeria"}
		},
		{
			"Andorra",
			new FlagItem {flag = "Andorra", continent = "欧洲", icon = "Andorra"}
		},
		{
			"Angola",
			new FlagItem {flag = "Angola", continent = "非洲", icon = "Angola"}
		},
		{
			"Antigua and Barbuda",
			new FlagItem {flag = "Antigua and Barbuda", continent = "美洲", icon = "Antigua and Barbuda"}
		},
		{
			"Argentina",
			new FlagItem {flag = "Argentina", continent = "美洲", icon = "Argentina"}
		},
		{
			"Armenia",
			new FlagItem {flag = "Armenia", continent = "亚洲", icon = "Armenia"}
		},
		{
			"Australia",
			new FlagItem {flag = "Australia", continent = "大洋洲", icon = "Australia"}
		},
		{
			"Austria",
			new FlagItem {flag = "Austria", continent = "欧洲", icon = "Austria"}
		}
		,{
			"Azerbaijan",
			new FlagItem {flag = "Azerbaijan", continent = "欧洲", icon = "Azerbaijan"}
		}
		,{
			"Bahamas",
			new FlagItem {flag = "Bahamas", continent = "美洲", icon = "Bahamas"}
		}
		,{
			"Bahrain",
			new FlagItem {flag = "Bahrain", continent = "亚洲", icon = "Bahrain"}
		}
		,{
			"Bangladesh",
			new FlagItem {flag = "Bangladesh", continent = "亚洲", icon = "Bangladesh"}
		}
		,{
			"Barbados",
			new FlagItem {flag = "Barbados", continent = "美洲", icon = "Barbados"}
		}
		,{
			"Belarus",
			new FlagItem {flag = "Belarus", continent = "欧洲", icon = "Belarus"}
		}
		,{
			"Belgium",
			new FlagItem {flag = "Belgium", continent = "欧洲", icon = "Belgium"}
		}
		,{
			"Belize",
			new FlagItem {flag = "Belize", continent = "美洲", icon = "Belize"}
		}
		,{
			"Benin",
			new FlagItem {flag = "Benin", continent = "非洲", icon = "Benin"}
		}
		,{
			"Bhutan",
			new FlagItem {flag = "Bhutan", continent = "亚洲", icon = "Bhutan"}
		}
		,{
			"Bolivia",
			new FlagItem {flag = "Bolivia", continent = "美洲", icon = "Bolivia"}
		}
		,{
			"Bosnia and Herzegovina",
			new FlagItem {flag = "Bosnia and Herzegovina", continent = "欧洲", icon = "Bosnia and Herzegovina"}
		}
		,{
			"Botswana",
			new FlagItem {flag = "Botswana", continent = "非洲", icon = "Botswana"}
		}
		,{
			"Brazil",
			new FlagItem {flag = "Brazil", continent = "美洲", icon = "Brazil"}
		}
		,{
			"Brunei",
			new FlagItem {flag = "Brunei", continent = "亚洲", icon = "Brunei"}
		}
		,{
			"Bulgaria",
			new FlagItem {flag = "Bulgaria", continent = "欧洲", icon = "Bulgaria"}
		}
		,{
			"Burkina Faso",
			new FlagItem {flag = "Burkina Faso", continent = "非洲", icon = "Burkina Faso"}
		}
		,{
			"Burundi",
			new FlagItem {flag = "Burundi", continent = "非洲", icon = "Burundi"}
		}
		,{
			"Cabo Verde",
			new FlagItem {flag = "Cabo Verde", continent = "非洲", icon = "Cabo Verde"}
		}
		,{
			"Cameroon",
			new FlagItem {flag = "Cameroon", continent = "非洲", icon = "Cameroon"}
		}
		,{
			"Canada",
			new FlagItem {flag = "Canada", continent = "美洲", icon = "Canada"}
		}
		,{
			"Central African Republic",
			new FlagItem {flag = "Central African Republic", continent = "非洲", icon = "Central African Republic"}
		}
		,{
			"Chad",
			new FlagItem {flag = "Chad", continent = "非洲", icon = "Chad"}
		}
		,{
			"Chile",
			new FlagItem {flag = "Chile", continent = "美洲", icon = "Chile"}
		}
		,{
			"China",
			new FlagItem {flag = "China", continent = "亚洲", icon = "China"}
		}
		,{
			"Coate d'lvoire",
			new FlagItem {flag = "Coate d'lvoire", continent = "非洲", icon = "Coate d'lvoire"}
		}
		,{
			"Colombia",
			new FlagItem {flag = "Colombia", continent = "美洲", icon = "Colombia"}
		}
		,{
			"Comoros",
			new FlagItem {flag = "Comoros", continent = "非洲", icon = "Comoros"}
		}
		,{
			"Congo",
			new FlagItem {flag = "Congo", continent = "非洲", icon = "Congo"}
		}
		,{
			"Costa Rica",
			new FlagItem {flag = "Costa Rica", continent = "美洲", icon = "Costa Rica"}
		}
		,{
			"Croatia",
			new FlagItem {flag = "Croatia", continent = "欧洲", icon = "Croatia"}
		}
		,{
			"Cuba",
			new FlagItem {flag = "Cuba", continent = "美洲", icon = "Cuba"}
		}
		,{
			"Cyprus",
			new FlagItem {flag = "Cyprus", continent = "亚洲", icon = "Cyprus"}
		}
		,{
			"Czech",
			new FlagItem {flag = "Czech", continent = "欧洲", icon = "Czech"}
		}
		,{
			"Democratic Republic of the Congo",
			new FlagItem {flag = "Democratic Republic of the Congo", continent = "非洲", icon = "Democratic Republic of the Congo"}
		}
		,{
			"Denmark",
			new FlagItem {flag = "Denmark", continent = "欧洲", icon = "Denmark"}
		}
		,{
			"Djibouti",
			new FlagItem {flag = "Djibouti", continent = "非洲", icon = "Djibouti"}
		}
		,{
			"Dominica",
			new FlagItem {flag = "Dominica", continent = "美洲", icon = "Dominica"}
		}
		,{
			"Dominican Republic",
			new FlagItem {flag = "Dominican Republic", continent = "美洲", icon = "Dominican Republic"}
		}
		,{
			"Ecuador",
			new FlagItem {flag = "Ecuador", continent = "美洲", icon = "Ecuador"}
		}
		,{
			"Egypt",
			new FlagItem {flag = "Egypt", continent = "非洲", icon = "Egypt"}
		}
		,{
			"EI Salvador",
			new FlagItem {flag = "EI Salvador", continent = "美洲", icon = "EI Salvador"}
		}
		,{
			"Equatorial Guinea",
			new FlagItem {flag = "Equatorial Guinea", continent = "非洲", icon = "Equatorial Guinea"}
		}
		,{
			"Eritrea",
			new FlagItem {flag = "Eritrea", continent = "非洲", icon = "Eritrea"}
		}
		,{
			"Estonia",
			new FlagItem {flag = "Estonia", continent = "欧洲", icon = "Estonia"}
		}
		,{
			"Ethiopia",
			new FlagItem {flag = "Ethiopia", continent = "非洲", icon = "Ethiopia"}
		}
		,{
			"Fiji",
			new FlagItem {flag = "Fiji", continent = "大洋洲", icon = "Fiji"}
		}
		,{
			"Finland",
			new FlagItem {flag = "Finland", continent = "欧洲", icon = "Finland"}
		}
		,{
			"France",
			new FlagItem {flag = "France", continent = "欧洲", icon = "France"}
		}
		,{
			"Gabon",
			new FlagItem {flag = "Gabon", continent = "非洲", icon = "Gabon"}
		}
		,{
			"Gambia",
			new FlagItem {flag = "Gambia", continent = "非洲", icon = "Gambia"}
		}
		,{
			"Georgia",
			new FlagItem {flag = "Georgia", continent = "亚洲", icon = "Georgia"}
		}
		,{
			"Germany",
			new FlagItem {flag = "Germany", continent = "欧洲", icon = "Germany"}
		}
		,{
			"Ghana",
			new FlagItem {flag = "Ghana", continent = "非洲", icon = "Ghana"}
		}
		,{
			"Greece",
			new FlagItem {flag = "Greece", continent = "欧洲", icon = "Greece"}
		}
		,{
			"Grenada",
			new FlagItem {flag = "Grenada", continent = "美洲", icon = "Grenada"}
		}
		,{
			"Guatemala",
			new FlagItem {flag = "Guatemala", continent = "美洲", icon = "Guatemala"}
		}
		,{
			"Guinea-Bissau",
			new FlagItem {flag = "Guinea-Bissau", continent = "非洲", icon = "Guinea-Bissau"}
		}
		,{
			"Guinea",
			new FlagItem {flag = "Guinea", continent = "非洲", icon = "Guinea"}
		}
		,{
			"Guyana",
			new FlagItem {flag = "Guyana", continent = "美洲", icon = "Guyana"}
		}
		,{
			"Haiti",
			new FlagItem {flag = "Haiti", continent = "美洲", icon = "Haiti"}
		}
		,{
			"Honduras",
			new FlagItem {flag = "Honduras", continent = "美洲", icon = "Honduras"}
		}
		,{
			"Hungary",
			new FlagItem {flag = "Hungary", continent = "欧洲", icon = "Hungary"}
		}
		,{
			"Iceland",
			new FlagItem {flag = "Iceland", continent = "欧洲", icon = "Iceland"}
		}
		,{
			"India",
			new FlagItem {flag = "India", continent = "亚洲", icon = "India"}
		}
		,{
			"Indonesia",
			new FlagItem {flag = "Indonesia", continent = "亚洲", icon = "Indonesia"}
		}
		,{
			"Iran",
			new FlagItem {flag = "Iran", continent = "亚洲", icon = "Iran"}
		}
		,{
			"Iraq",
			new FlagItem {flag = "Iraq", continent = "亚洲", icon = "Iraq"}
		}
		,{
			"Ireland",
			new FlagItem {flag = "Ireland", continent = "欧洲", icon = "Ireland"}
		}
		,{
			"Israel",
			new FlagItem {flag = "Israel", continent = "亚洲", icon = "Israel"}
		}
		,{
			"Italy",
			new FlagItem {flag = "Italy", continent = "欧洲", icon = "Italy"}
		}
		,{
			"Jamaica",
			new FlagItem {flag = "Jamaica", continent = "美洲", icon = "Jamaica"}
		}
		,{
			"Japan",
			new FlagItem {flag = "Japan", continent = "亚洲", icon = "Japan"}
		}
		,{
			"Jordan",
			new FlagItem {flag = "Jordan", continent = "亚洲", icon = "Jordan"}
		}
		,{
			"Kampuchea (Cambodia)",
			new FlagItem {flag = "Kampuchea (Cambodia)", continent = "亚洲", icon = "Kampuchea (Cambodia)"}
		}
		,{
			"Kazakstan",
			new FlagItem {flag = "Kazakstan", continent = "亚洲", icon = "Kazakstan"}
		}
		,{
			"Kenya",
			new FlagItem {flag = "Kenya", continent = "非洲", icon = "Kenya"}
		}
		,{
			"Kiribati",
			new FlagItem {flag = "Kiribati", continent = "大洋洲", icon = "Kiribati"}
		}
		,{
			"Korea",
			new FlagItem {flag = "Korea", continent = "亚洲", icon = "Korea"}
		}
		,{
			"Kuwait",
			new FlagItem {flag = "Kuwait", continent = "亚洲", icon = "Kuwait"}
		}
		,{
			"Kyrgyzstan",
			new FlagItem {flag = "Kyrgyzstan", continent = "亚洲", icon = "Kyrgyzstan"}
		}
		,{
			"Laos",
			new FlagItem {flag = "Laos", continent = "亚洲", icon = "Laos"}
		}
		,{
			"Latvia",
			new FlagItem {flag = "Latvia", continent = "欧洲", icon = "Latvia"}
		}
		,{
			"Lebanon",
			new FlagItem {flag = "Lebanon", continent = "亚洲", icon = "Lebanon"}
		}
		,{
			"Lesotho",
			new FlagItem {flag = "Lesotho", continent = "非洲", icon = "Lesotho"}
		}
		,{
			"Liberia",
			new FlagItem {flag = "Liberia", continent = "非洲", icon = "Liberia"}
		}
		,{
			"Libya",
			new FlagItem {flag = "Libya", continent = "非洲", icon = "Libya"}
		}
		,{
			"Liechtenstein",
			new FlagItem {flag = "Liechtenstein", continent = "欧洲", icon = "Liechtenstein"}
		}
		,{
			"Lithuania",
			new FlagItem {flag = "Lithuania", continent = "欧洲", icon = "Lithuania"}
		}
		,{
			"Luxembourg",
			new FlagItem {flag = "Luxembourg", continent = "欧洲", icon = "Luxembourg"}
		}
		,{
			"Madagascar",
			new FlagItem {flag = "Madagascar", continent = "非洲", icon = "Madagascar"}
		}
		,{
			"Malawi",
			new FlagItem {flag = "Malawi", continent = "非洲", icon = "Malawi"}
		}
		,{
			"Malaysia",
			new FlagItem {flag = "Malaysia", continent = "亚洲", icon = "Malaysia"}
		}
		,{
			"Maldives",
			new FlagItem {flag = "Maldives", continent = "亚洲", icon = "Maldives"}
		}
		,{
			"Mali",
			new FlagItem {flag = "Mali", continent = "非洲", icon = "Mali"}
		}
		,{
			"Malta",
			new FlagItem {flag = "Malta", continent = "欧洲", icon = "Malta"}
		}
		,{
			"Marshall Islands",
			new FlagItem {flag = "Marshall Islands", continent = "大洋洲", icon = "Marshall Islands"}
		}
		,{
			"Mauritania",
			new FlagItem {flag = "Mauritania", continent = "非洲", icon = "Mauritania"}
		}
		,{
			"Mauritius",
			new FlagItem {flag = "Mauritius", continent = "非洲", icon = "Mauritius"}
		}
		,{
			"Mexico",
			new FlagItem {flag = "Mexico", continent = "美洲", icon = "Mexico"}
		}
		,{
			"Micromesia",
			new FlagItem {flag = "Micromesia", continent = "大洋洲", icon = "Micromesia"}
		}
		,{
			"Moldova",
			new FlagItem {flag = "Moldova", continent = "欧洲", icon = "Moldova"}
		}
		,{
			"Monaco",
			new FlagItem {flag = "Monaco", continent = "欧洲", icon = "Monaco"}
		}
		,{
			"Mongolia",
			new FlagItem {flag = "Mongolia", continent = "亚洲", icon = "Mongolia"}
		}
		,{
			"Montenegro",
			new FlagItem {flag = "Montenegro", continent = "欧洲", icon = "Montenegro"}
		}
		,{
			"Morocco",
			new FlagItem {flag = "Morocco", continent = "非洲", icon = "Morocco"}
		}
		,{
			"Mozambique",
			new FlagItem {flag = "Mozambique", continent = "非洲", icon = "Mozambique"}
		}
		,{
			"Myanmar",
			new FlagItem {flag = "Myanmar", continent = "亚洲", icon = "Myanmar"}
		}
		,{
			"Namibia",
			new FlagItem {flag = "Namibia", continent = "非洲", icon = "Namibia"}
		}
		,{
			"Nauru",
			new FlagItem {flag = "Nauru", continent = "大洋洲", icon = "Nauru"}
		}
		,{
			"Nepal",
			new FlagItem {flag = "Nepal", continent = "亚洲", icon = "Nepal"}
		}
		,{
			"Netherlands",
			new FlagItem {flag = "Netherlands", continent = "欧洲", icon = "Netherlands"}
		}
		,{
			"New Zealand",
			new FlagItem {flag = "New Zealand", continent = "大洋洲", icon = "New Zealand"}
		}
		,{
			"Nicaragua",
			new FlagItem {flag = "Nicaragua", continent = "美洲", icon = "Nicaragua"}
		}
		,{
			"Niger",
			new FlagItem {flag = "Niger", continent = "非洲", icon = "Niger"}
		}
		,{
			"Nigeria",
			new FlagItem {flag = "Nigeria", continent = "非洲", icon = "Nigeria"}
		}
		,{
			"North Korea",
			new FlagItem {flag = "North Korea", continent = "亚洲", icon = "North Korea"}
		}
		,{
			"Norway",
			new FlagItem {flag = "Norway", continent = "欧洲", icon = "Norway"}
		}
		,{
			"Oman",
			new FlagItem {flag = "Oman", continent = "亚洲", icon = "Oman"}
		}
		,{
			"Pakistan",
			new FlagItem {flag = "Pakistan", continent = "亚洲", icon = "Pakistan"}
		}
		,{
			"Palau",
			new FlagItem {flag = "Palau", continent = "大洋洲", icon = "Palau"}
		}
		,{
			"Palestine",
			new FlagItem {flag = "Palestine", continent = "亚洲", icon = "Palestine"}
		}
		,{
			"Panama",
			new FlagItem {flag = "Panama", continent = "美洲", icon = "Panama"}
		}
		,{
			"Papua New Cuinea",
			new FlagItem {flag = "Papua New Cuinea", continent = "大洋洲", icon = "Papua New Cuinea"}
		}
		,{
			"Paraguay",
			new FlagItem {flag = "Paraguay", continent = "美洲", icon = "Paraguay"}
		}
		,{
			"Peru",
			new FlagItem {flag = "Peru", continent = "美洲", icon = "Peru"}
		}
		,{
			"Philippines",
			new FlagItem {flag = "Philippines", continent = "亚洲", icon = "Philippines"}
		}
		,{
			"Poland",
			new FlagItem {flag = "Poland", continent = "欧洲", icon = "Poland"}
		}
		,{
			"Portugal",
			new FlagItem {flag = "Portugal", continent = "欧洲", icon = "Portugal"}
		}
		,{
			"Qatar",
			new FlagItem {flag = "Qatar", continent = "亚洲", icon = "Qatar"}
		}
		,{
			"Romania",
			new FlagItem {flag = "Romania", continent = "欧洲", icon = "Romania"}
		}
		,{
			"Russia",
			new FlagItem {flag = "Russia", continent = "俄罗斯", icon = "Russia"}
		}
		,{
			"Rwanda",
			new FlagItem {flag = "Rwanda", continent = "非洲", icon = "Rwanda"}
		}
		,{
			"Saint Kitts and Nevis",
			new FlagItem {flag = "Saint Kitts and Nevis", continent = "美洲", icon = "Saint Kitts and Nevis"}
		}
		,{
			"Saint Lucia",
			new FlagItem {flag = "Saint Lucia", continent = "美洲", icon = "Saint Lucia"}
		}
		,{
			"Saint Vincent and the Grenadines",
			new FlagItem {flag = "Saint Vincent and the Grenadines", continent = "美洲", icon = "Saint Vincent and the Grenadines"}
		}
		,{
			"Samoa",
			new FlagItem {flag = "Samoa", continent = "大洋洲", icon = "Samoa"}
		}
		,{
			"San Marino",
			new FlagItem {flag = "San Marino", continent = "欧洲", icon = "San Marino"}
		}
		,{
			"Sao Tome and Principe",
			new FlagItem {flag = "Sao Tome and Principe", continent = "非洲", icon = "Sao Tome and Principe"}
		}
		,{
			"Saudi Arabia",
			new FlagItem {flag = "Saudi Arabia", continent = "亚洲", icon = "Saudi Arabia"}
		}
		,{
			"Senegal",
			new FlagItem {flag = "Senegal", continent = "非洲", icon = "Senegal"}
		}
		,{
			"Serbia",
			new FlagItem {flag = "Serbia", continent = "欧洲", icon = "Serbia"}
		}
		,{
			"Seychelles",
			new FlagItem {flag = "Seychelles", continent = "非洲", icon = "Seychelles"}
		}
		,{
			"Sierra Leone",
			new FlagItem {flag = "Sierra Leone", continent = "非洲", icon = "Sierra Leone"}
		}
		,{
			"Singapore",
			new FlagItem {flag = "Singapore", continent = "亚洲", icon = "Singapore"}
		}
		,{
			"Slovakia",
			new FlagItem {flag = "Slovakia", continent = "欧洲", icon = "Slovakia"}
		}
		,{
			"Slovenia",
			new FlagItem {flag = "Slovenia", continent = "欧洲", icon = "Slovenia"}
		}
		,{
			"Solomon Islands",
			new FlagItem {flag = "Solomon Islands", continent = "大洋洲", icon = "Solomon Islands"}
		}
		,{
			"Somali",
			new FlagItem {flag = "Somali", continent = "非洲", icon = "Somali"}
		}
		,{
			"South Africa",
			new FlagItem {flag = "South Africa", continent = "非洲", icon = "South Africa"}
		}
		,{
			"Spain",
			new FlagItem {flag = "Spain", continent = "欧洲", icon = "Spain"}
		}
		,{
			"Sri Lanka",
			new FlagItem {flag = "Sri Lanka", continent = "亚洲", icon = "Sri Lanka"}
		}
		,{
			"Sudan",
			new FlagItem {flag = "Sudan", continent = "非洲", icon = "Sudan"}
		}
		,{
			"Suriname",
			new FlagItem {flag = "Suriname", continent = "美洲", icon = "Suriname"}
		}
		,{
			"Swaziland",
			new FlagItem {flag = "Swaziland", continent = "非洲", icon = "Swaziland"}
		}
		,{
			"Sweden",
			new FlagItem {flag = "Sweden", continent = "欧洲", icon = "Sweden"}
		}
		,{
			"Switzerland",
			new FlagItem {flag = "Switzerland", continent = "欧洲", icon = "Switzerland"}
		}
		,{
			"Syrian Arab Republic",
			new FlagItem {flag = "Syrian Arab Republic", continent = "亚洲", icon = "Syrian Arab Republic"}
		}
		,{
			"Tajikstan",
			new FlagItem {flag = "Tajikstan", continent = "亚洲", icon = "Tajikstan"}
		}
		,{
			"Tanzania",
			new FlagItem {flag = "Tanzania", continent = "非洲", icon = "Tanzania"}
		}
		,{
			"Thailand",
			new FlagItem {flag = "Thailand", continent = "亚洲", icon = "Thailand"}
		}
		,{
			"The former Yugoslav Republic of Macedonia",
			new FlagItem {flag = "The former Yugoslav Republic of Macedonia", continent = "欧洲", icon = "The former Yugoslav Republic of Macedonia"}
		}
		,{
			"Timor Leste",
			new FlagItem {flag = "Timor Leste", continent = "亚洲", icon = "Timor Leste"}
		}
		,{
			"Togo",
			new FlagItem {flag = "Togo", continent = "非洲", icon = "Togo"}
		}
		,{
			"Tonga",
			new FlagItem {flag = "Tonga", continent = "大洋洲", icon = "Tonga"}
		}
		,{
			"Trinidad and Tobago",
			new FlagItem {flag = "Trinidad and Tobago", continent = "美洲", icon = "Trinidad and Tobago"}
		}
		,{
			"Tunisia",
			new FlagItem {flag = "Tunisia", continent = "非洲", icon = "Tunisia"}
		}
		,{
			"Turkey",
			new FlagItem {flag = "Turkey", continent = "土耳其", icon = "Turkey"}
		}
		,{
			"Turkmenistan",
			new FlagItem {flag = "Turkmenistan", continent = "亚洲", icon = "Turkmenistan"}
		}
		,{
			"Tuvalu",
			new FlagItem {flag = "Tuvalu", continent = "大洋洲", icon = "Tuvalu"}
		}
		,{
			"Uganda",
			new FlagItem {flag = "Uganda", continent = "非洲", icon = "Uganda"}
		}
		,{
			"Ukraine",
			new FlagItem {flag = "Ukraine", continent = "欧洲", icon = "Ukraine"}
		}
		,{
			"United Arab Emirates",
			new FlagItem {flag = "United Arab Emirates", continent = "亚洲", icon = "United Arab Emirates"}
		}
		,{
			"United Kingdom",
			new FlagItem {flag = "United Kingdom", continent = "欧洲", icon = "United Kingdom"}
		}
		,{
			"United Nations",
			new FlagItem {flag = "United Nations", continent = "其他", icon = "United Nations", weight=999}
		}
		,{
			"United States of America",
			new FlagItem {flag = "United States of America", continent = "美洲", icon = "United States of America"}
		}
		,{
			"Uruguay",
			new FlagItem {flag = "Uruguay", continent = "美洲", icon = "Uruguay"}
		}
		,{
			"Uzbekistan",
			new FlagItem {flag = "Uzbekistan", continent = "亚洲", icon = "Uzbekistan"}
		}
		,{
			"Vanuatu",
			new FlagItem {flag = "Vanuatu", continent = "大洋洲", icon = "Vanuatu"}
		}
		,{
			"Vatican City",
			new FlagItem {flag = "Vatican City", continent = "欧洲", icon = "Vatican City"}
		}
		,{
			"Venezuela",
			new FlagItem {flag = "Venezuela", continent = "美洲", icon = "Venezuela"}
		}
		,{
			"Vietnam",
			new FlagItem {flag = "Vietnam", continent = "亚洲", icon = "Vietnam"}
		}
		,{
			"Yemen",
			new FlagItem {flag = "Yemen", continent = "亚洲", icon = "Yemen"}
		}
		,{
			"Zambia",
			new FlagItem {flag = "Zambia", continent = "非洲", icon = "Zambia"}
		}
		,{
			"Zimbabwe",
			new FlagItem {flag = "Zimbabwe", continent = "非洲", icon = "Zimbabwe"}
		},
		{
			"btn_nation_none",
			new FlagItem {flag = "btn_nation_none", continent = "其他", icon = "btn_nation_none", weight=9999}
		}
};

	}
}
