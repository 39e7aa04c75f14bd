namespace IXVEVO.Diagnostic
{
	/// <summary>
	/// Every member has an explicit value, and the values are neither contiguous nor in name order.
	/// Code must never loop over a numeric range or use a member's position as its value. Use
	/// Enum.GetValues, which returns members sorted by value, not by name. Keep each number
	/// unchanged when adding, renaming or reordering members. No member has the value 0, so
	/// default(MS_region), such as an unset field, matches no region and Enum.IsDefined returns
	/// false for it. Values 1 and 13 are also unassigned.
	/// </summary>
	public enum MS_region
	{
/// <summary>
/// The trailing comment on each member holds its display text. This text can differ from the member
/// name by spaces, punctuation or brackets, so ToString() and Enum.Parse work on the member name,
/// never on the display text.
/// </summary>
Antigua_and_Barbuda=2,  //: "Antigua and Barbuda";
Afghanistan=3,  //: "Afghanistan"; 
Algeria=4,  //: "Algeria";
Azerbaijan=5,  //: "Azerbaijan"; 
Albania=6,  //: "Albania"; 
Armenia=7,  //: "Armenia"; 
Andorra=8,  //: "Andorra"; 
Angola=9,  //: "Angola"; 
American_Somoa=10,  //: "American Somoa"; 
Argentina=11,  //: "Argentina"; 
Australia=12,  //: "Australia"; 
Austria=14,  //: "Austria"; 
Bahrain=17,  //: "Bahrain"; 
Barbados=18,  //: "Barbados"; 
Botswana=19,  //: "Botswana"; 
Bermuda=20,  //: "Bermuda"; 
Belgium=21,  //: "Belgium"; 
Bahamas=22,  //: "Bahamas"; 
Bangladesh=23,  //: "Bangladesh"; 
Belize=24,  //: "Belize"; 
Bosnia_and_Herzegovina=25,  //: "Bosnia and Herzegovina"; 
Bolivia=26,  //: "Bolivia"; 
Myanmar=27,  //: "Myanmar"; 
Benin=28,  //: "Benin"; 
Belarus=29,  //: "Belarus"; 
Solomon_Islands=30,  //: "Solomon Islands"; 
Brazil=32,  //: "Brazil"; 
Bhutan=34,  //: "Bhutan"; 
Bulgaria=35,  //: "Bulgaria"; 
Brunei=37,  //: "Brunei"; 
Burundi=38,  //: "Burundi"; 
Canada=39,  //: "Canada"; 
Cambodia=40,  //: "Cambodia"; 
Chad=41,  //: "Chad"; 
Sri_Lanka=42,  //: "Sri Lanka"; 
Congo=43,  //: "Congo"; 
Congo_DRC=44,  //: "Congo (DRC)"; 
China=45,  //: "China"; 
Chile=46,  //: "Chile"; 
Cameroon=49,  //: "Cameroon"; 
Comoros=50,  //: "Comoros"; 
Colombia=51,  //: "Colombia"; 
Costa_Rica=54,  //: "Costa Rica"; 
Central_African_Republic=55,  //: "Central African Republic"; 
Cuba=56,  //: "Cuba"; 
Cape_Verde=57,  //: "Cape Verde"; 
Cyprus=59,  //: "Cyprus"; 
Denmark=61,  //: "Denmark"; 
Djibouti=62,  //: "Djibouti"; 
Dominica=63,  //: "Dominica"; 
Dominican_Republic=65,  //: "Dominican Republic";
Ecuador=66,  //: "Ecuador";
Egypt=67,  //: "Egypt";
Ireland=68,  //: "Ireland";
Equatorial_Guinea=69,  //: "Equatorial Guinea";
Estonia=70,  //: "Estonia";
Eritrea=71,  //: "Eritrea";
El_Salvador=72,  //: "El Salvador"; 
Ethiopia=73,  //: "Ethiopia"; 
Czech_Republic=75,  //: "Czech Republic";
Finland=77,  //: "Finland";
Fiji_Islands=78,  //: "Fiji Islands";
Micronesia=80,  //: "Micronesia";
Faro_Islands=81,  //: "Faro Islands"; 
France=84,  //: "France";
Gambia=86,  //: "Gambia";
Gabon=87,  //: "Gabon";
Georgia=88,  //: "Georgia";
Ghana=89,  //: "Ghana";
Gibraltar=90,  //: "Gibraltar";
Granada=91,  //: "Granada";
Greenland=93,  //: "Greenland";
Germany=94,  //: "Germany";
Greece=98,  //: "Greece";
Guatemala=99,  //: "Guatemala";
Guinea=100,  //: "Guinea";
Guyana=101,  //: "Guyana";
Haiti=103,  //: "Haiti";
Hong_Kong_SAR=104,  //: "Hong Kong SAR";
Honduras=106,  //: "Honduras";
Croatia=108,  //: "Croatia";
Hungary=109,  //: "Hungary";
Iceland=110,  //: "Iceland";
Indonesia=111,  //: "Indonesia";
India=113,  //: "India";
British_Indian_Ocean_Territory=114,  //: "British Indian Ocean Territory";
Iran=116,  //: "Iran";
Israel=117,  //: "Israel";
Italy=118,  //: "Italy";
/// <summary>
/// The member name and its display text differ by more than underscores, so replacing '_' with ' '
/// does not give the display text here.
/// </summary>
Cote_dlvoire=119,  //: "Cote d'Ivoire";
Iraq=121,  //: "Iraq";
Japan=122,  //: "Japan";
Jamaica=124,  //: "Jamaica";
Jan_Mayen=125,  //: "Jan Mayen";
Jordan=126,  //: "Jordan";
Johnston_Atoll=127,  //: "Johnston Atoll";
Kenya=129,  //: "Kenya";
Kyrgyzstan=130,  //: "Kyrgyzstan";
North_Korea=131,  //: "North Korea";
Kirbati=133,  //: "Kirbati";
Korea=134,  //: "Korea";
Kuwait=136,  //: "Kuwait";
Kazakhstan=137,  //: "Kazakhstan";
Laos=138,  //: "Laos";
Lebanon=139,  //: "Lebanon";
Latvia=140,  //: "Latvia";
Lithuania=141,  //: "Lithuania";
Liberia=142,  //: "Liberia";
Slovakia=143,  //: "Slovakia";
Liechtenstein=145,  //: "Liechtenstein";
Lesotho=146,  //: "Lesotho";
Luxembourg=147,  //: "Luxembourg";
Libya=148,  //: "Libya";
Madagascar=149,  //: "Madagascar";
Macau_SAR=151,  //: "Macau SAR";
Moldova=152,  //: "Moldova";
Mongolia=154,  //: "Mongolia";
Malawi=156,  //: "Malawi";
Mali=157,  //: "Mali";
Monaco=158,  //: "Monaco";
Morocco=159,  //: "Morocco";
Mauritius=160,  //: "Mauritius";
Mauritania=162,  //: "Mauritania";
Malta=163,  //: "Malta";
Oman=164,  //: "Oman";
Maldives=165,  //: "Maldives";
Mexico=166,  //: "Mexico";
Malaysia=167,  //: "Malaysia";
Mozambique=168,  //: "Mozambique";
Niger=173,  //: "Niger";
Vanuatu=174,  //: "Vanuatu";
Nigeria=175,  //: "Nigeria";
Netherlands=176,  //: "Netherlands";
Norway=177,  //: "Norway";
Nepal=178,  //: "Nepal";
Nauru=180,  //: "Nauru";
Suriname=181,  //: "Suriname";
Nicaragua=182,  //: "Nicaragua";
New_Zealand=183,  //: "New Zealand";
Palestinian_Authority=184,  //: "Palestinian Authority";
Paraguay=185,  //: "Paraguay";
Peru=187,  //: "Peru";
Pakistan=190,  //: "Pakistan";
Poland=191,  //: "Poland";
Panama=192,  //: "Panama";
Portugal=193,  //: "Portugal";
Papua_New_Guinea=194, //: "Papua New Guinea";
Palau=195,  //: "Palau";
Guinea_Bissau=196,  //: "Guinea-Bissau";
Qatar=197,  //: "Qatar";
Reunion=198,  //: "Reunion";
Marshall_Islands=199,  //: "Marshall Islands";
Romania=200,  //: "Romania";
Philippines=201,  //: "Philippines";
Puerto_Rico=202,  //: "Puerto Rico";
Russia=203,  //: "Russia";
Rwanda=204,  //: "Rwanda";
Saudi_Arabia=205,  //: "Saudi Arabia";
St_Pierre_and_Miquelon=206,  //: "St. Pierre and Miquelon";
St_Kitts_and_Nevis=207,  //: "St. Kitts and Nevis";
Seychelles=208,  //: "Seychelles";
South_Africa=209,  //: "South Africa";
Senegal=210,  //: "Senegal";
Slovenia=212,  //: "Slovenia";
Sierra_Leone=213,  //: "Sierra Leone";
San_Marino=214,  //: "San Marino";
Singapore=215,  //: "Singapore";
Somolia=216,  //: "Somolia";
Spain=217,  //: "Spain";
St_Lucia=218,  //: "St. Lucia";
Sudan=219,  //: "Sudan";
Svalbard=220,  //: "Svalbard";
Sweden=221,  //: "Sweden";
Syria=222,  //: "Syria";
Switzerland=223,  //: "Switzerland";
United_Arab_Emirates=224,  //: "United Arab Emirates";
Trinidad_and_Tobago=225,  //: "Trinidad and Tobago";
Thailand=227,  //: "Thailand";
Tajikistan=228,  //: "Tajikistan";
Tonga=231,  //: "Tonga";
Togo=232,  //: "Togo";
Sao_Tome_and_Principe=233,  //: "Sao Tome and Principe";
Tunisia=234,  //: "Tunisia";
Turkey=235,  //: "Turkey";
Tuvalu=236,  //: "Tuvalu";
Taiwan=237,  //: "Taiwan";
Turkmenistan=238,  //: "Turkmenistan";
Tanzania=239,  //: "Tanzania";
Uganda=240,  //: "Uganda";
Ukraine=241,  //: "Ukraine";
United_Kingdon=242,  //: "United Kingdon";
United_States=244,  //: "United States";
Burkina_Faso=245,  //: "Burkina Faso";
Uruguay=246,  //: "Uruguay";
Uzbekistan=247,  //: "Uzbekistan";
St_Vincent_and_the_Grenadines=248,  //: "St. Vincent and the Grenadines";
Venezuela=249,  //: "Venezuela";
Vietnam=251,  //: "Vietnam";
Virgin_Islands=252,  //: "Virgin Islands";
Vatican_City=253,  //: "Vatican City";
Nambia=254,  //: "Nambia";
Wake_Island=258,  //: "Wake Island";
Samoa=259,  //: "Samoa";
Swaziland=260,  //: "Swaziland";
Yemen=261,  //: "Yemen";
Zambia=263,  //: "Zambia";
Zimbabwe=264,  //: "Zimbabwe";
Yugoslavia=269,  //: "Yugoslavia";
/// <summary>
/// From here the values jump to a separate block starting at 300. A new member must take a value
/// that no other member already uses, because duplicate values make ToString() ambiguous between
/// the names.
/// </summary>
Anguilla=300,  //: "Anguilla";
Antarctica=301,  //: "Antarctica";
Aruba=302,  //: "Aruba";
Ascension_Island=303,  //: "Ascension Island";
Ashmore_and_Cartier_Island=304,  //: "Ashmore and Cartier Island";
Baker_Island=305,  //: "Baker Island";
Bouvet_Island=306,  //: "Bouvet Island";
Cayman_Islands=307,  //: "Cayman Islands";
Channel_Islands=308,  //: "Channel Islands";
Christmas_Island=309,  //: "Christmas Island";
Clipperton_Island=310,  //: "Clipperton Island";
/// <summary>
/// The display text includes a bracketed part that the member name omits.
/// </summary>
Cocos_Islands=311,  //: "Cocos (Keeling) Islands";
Cook_Island=312,  //: "Cook Islands";
Coral_Sea_Islands=313,  //: "Coral Sea Islands";
Diego_Garcia=314,  //: "Diego Garcia";
Falkland_Islands=315,  //: "Falkland Islands";
French_Guiana=317,  //: "French Guiana";
French_Polynesia=318,  //: "French Polynesia";
French_Southern_and_Antarctic_Lands=319,  //: "French Southern and Antarctic Lands";
Guadeloupe=321,  //: "Guadeloupe";
Guam=322,  //: "Guam";
Guantanamo_Bay=323,  //: "Guantanamo Bay";
Guernsey=324,  //: "Guernsey";
Heard_Island_and_McDonald_Islands=325,  //: "Heard Island and McDonald Islands";
Howland_Island=326,  //: "Howland Island";
Jarvis_Island=327,  //: "Jarvis Island";
Jersey=328,  //: "Jersey";
Kingman_Reef=329,  //: "Kingman Reef";
Martinique=330,  //: "Martinique";
Mayotte=331,  //: "Mayotte";
Montserrat=332,  //: "Montserrat";
Netherlands_Antilles=333,  //: "Netherlands Antilles";
New_Caledonia=334,  //: "New Caledonia";
Niue=335,  //: "Niue";
Norfolk_Island=336,  //: "Norfolk Island";
Northern_Mariana_Islands=337,  //: "Northern Mariana Islands";
Palmyra_Atoll=338,  //: "Palmyra Atoll";
Pitcairn_Islands=339,  //: "Pitcairn Islands";
Rota_Island=340,  //: "Rota Island";
Saipan=341,  //: "Saipan";
South_Georgia_and_the_South_Sandwich_Islands=342,  //: "South Georgia and the South Sandwich Islands";
St_Helena=343,  //: "St. Helena";
Tinian_Island=346,  //: "Tinian Island";
Tokelau=347,  //: "Tokelau";
Tristan_da_Cunha=348,  //: "Tristan da Cunha";
Turks_and_Caicos_Islands=349,  //: "Turks and Caicos Islands";
Virgin_Islands_British=351,  //: "Virgin Islands, British";
Wallis_and_Futuna=352,  //: "Wallis and Futuna";
/// <summary>
/// The last few values are far above the rest. East_Timor needs more than 16 bits, so the enum must
/// stay on its default int underlying type. Narrowing it to byte, short or ushort fails to compile.
/// </summary>
Man=15126,  //: "Man";
Macedonia=19618,  //: "Macedonia";
Midway_Islands=21242,  //: "Midway Islands";
East_Timor=7299303,  //: "East Timor";
	}
}
