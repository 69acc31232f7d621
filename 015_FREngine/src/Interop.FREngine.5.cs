namespace FREngine {


    using System.Runtime.InteropServices;

    /// <summary>
    /// Язык для распознавания
    /// </summary>
    /// <remarks>
    /// Для увеличения точности распознавания рекомендуем Вам задавать языки английский и другие, на которые заведомо не похожи остальные символы (украинский, греческий и т.д).
    /// </remarks>
    public enum LanguageIdEnum
    {
        
        /// <summary>
        /// Язык не распознается
        /// </summary>
        LI_Null = 0,
        /// <summary>
        /// Английский(Американский)
        /// </summary>
        LI_EnglishUnitedStates = 1033,
        /// <summary>
        /// Английский(Британский)
        /// </summary>
        LI_EnglishUnitedKingdom = 2057,
        /// <summary>
        /// Английский(Австралия)
        /// </summary>
        LI_EnglishAustralian = 3081,
        /// <summary>
        /// Английский(Канадский)
        /// </summary>
        LI_EnglishCanadian = 4105,
        /// <summary>
        /// Английский(Новозеландский)
        /// </summary>
        LI_EnglishNewZealand = 5129,
        /// <summary>
        /// Английский(Ирландский)
        /// </summary>
        LI_EnglishIreland = 6153,
        /// <summary>
        /// Английский(Южно-Африканский)
        /// </summary>
        LI_EnglishSouthAfrica = 7177,
        /// <summary>
        /// Английский(Ямайка)
        /// </summary>
        LI_EnglishJamaica = 8201,
        /// <summary>
        /// Английский(Карибский бассейн)
        /// </summary>
        LI_EnglishCaribbean = 9225,
        /// <summary>
        /// Английский(Белиз)
        /// </summary>
        LI_EnglishBelize = 10249,
        /// <summary>
        /// Английский(Тринидад)
        /// </summary>
        LI_EnglishTrinidad = 11273,
        /// <summary>
        /// Болгарский
        /// </summary>
        LI_Bulgarian = 1026,
        /// <summary>
        /// Чешский
        /// </summary>
        LI_Czech = 1029,
        /// <summary>
        /// Датский
        /// </summary>
        LI_Danish = 1030,
        /// <summary>
        /// Немецкий(Стандартный)
        /// </summary>
        LI_GermanStandard = 1031,
        /// <summary>
        /// Немецкий(Швейцария)
        /// </summary>
        LI_GermanSwiss = 2055,
        /// <summary>
        /// Немецкий(Австрия)
        /// </summary>
        LI_GermanAustrian = 3079,
        /// <summary>
        /// Немецкий(Люксембург)
        /// </summary>
        LI_GermanLuxembourg = 4103,
        /// <summary>
        /// Немецкий(Лихтенштейн)
        /// </summary>
        LI_GermanLiechtenstein = 5127,
        /// <summary>
        /// Греческий
        /// </summary>
        LI_Greek = 1032,
        /// <summary>
        /// Испанский(традиционная сортировка)
        /// </summary>
        LI_SpanishTraditionalSort = 1034,
        /// <summary>
        /// Испанский(Мексика)
        /// </summary>
        LI_SpanishMexican = 2058,
        /// <summary>
        /// Испанский(современная сортировка)
        /// </summary>
        LI_SpanishModernSort = 3082,
        /// <summary>
        /// Испанский(Гватемала)
        /// </summary>
        LI_SpanishGuatemala = 4106,
        /// <summary>
        /// Испанский(Коста Рика)
        /// </summary>
        LI_SpanishCostaRica = 5130,
        /// <summary>
        /// Испанский(Панама)
        /// </summary>
        LI_SpanishPanama = 6154,
        /// <summary>
        /// Испанский(Доминиканская Республика)
        /// </summary>
        LI_SpanishDominicanRepublic = 7178,
        /// <summary>
        /// Испанский(Венесуэла)
        /// </summary>
        LI_SpanishVenezuela = 8202,
        /// <summary>
        /// Испанский(Колумбия)
        /// </summary>
        LI_SpanishColombia = 9226,
        /// <summary>
        /// Испанский(Перу)
        /// </summary>
        LI_SpanishPeru = 10250,
        /// <summary>
        /// Испанский(Аргентина)
        /// </summary>
        LI_SpanishArgentina = 11274,
        /// <summary>
        /// Испанский(Эквадор)
        /// </summary>
        LI_SpanishEcuador = 12298,
        /// <summary>
        /// Испанский (Чили)
        /// </summary>
        LI_SpanishChile = 13322,
        /// <summary>
        /// Испанский(Уругвай)
        /// </summary>
        LI_SpanishUruguay = 14346,
        /// <summary>
        /// Испанский(Парагвай)
        /// </summary>
        LI_SpanishParaguay = 15370,
        /// <summary>
        /// Испанский(Боливия)
        /// </summary>
        LI_SpanishBolivia = 16394,
        /// <summary>
        /// Испанский(Сальвадор)
        /// </summary>
        LI_SpanishElSalvador = 17418,
        /// <summary>
        /// Испанский(Гондурас)
        /// </summary>
        LI_SpanishHonduras = 18442,
        /// <summary>
        /// Испанский(Никарагуа)
        /// </summary>
        LI_SpanishNicaragua = 19466,
        /// <summary>
        /// Испанский(Пуэрто-Рико)
        /// </summary>
        LI_SpanishPuertoRico = 20490,
        /// <summary>
        /// Финский
        /// </summary>
        LI_Finnish = 1035,
        /// <summary>
        /// Французский(Стандартный)
        /// </summary>
        LI_FrenchStandard = 1036,
        /// <summary>
        /// Французский(Бельгия)
        /// </summary>
        LI_FrenchBelgian = 2060,
        /// <summary>
        /// Французский(Канадский)
        /// </summary>
        LI_FrenchCanadian = 3084,
        /// <summary>
        /// Французский(Швейцария)
        /// </summary>
        LI_FrenchSwiss = 4108,
        /// <summary>
        /// Французский(Люксембург)
        /// </summary>
        LI_FrenchLuxembourg = 5132,
        /// <summary>
        /// Венгерский
        /// </summary>
        LI_Hungarian = 1038,
        /// <summary>
        /// Исландский
        /// </summary>
        LI_Icelandic = 1039,
        /// <summary>
        /// Итальянский(Стандартный)
        /// </summary>
        LI_ItalianStandard = 1040,
        /// <summary>
        /// Итальянский(Швейцария)
        /// </summary>
        LI_ItalianSwiss = 2064,
        /// <summary>
        /// Нидерландский(Стандартный)
        /// </summary>
        LI_DutchStandard = 1043,
        /// <summary>
        /// Нидерландский(Бельгия)
        /// </summary>
        LI_DutchBelgian = 2067,
        /// <summary>
        /// Норвежский(Букмол)
        /// </summary>
        LI_NorwegianBokmal = 1044,
        /// <summary>
        /// Норвежский(Нинорск)
        /// </summary>
        LI_NorwegianNynorsk = 2068,
        /// <summary>
        /// Польский
        /// </summary>
        LI_Polish = 1045,
        /// <summary>
        /// Португальский(Бразилия)
        /// </summary>
        LI_PortugueseBrazilian = 1046,
        /// <summary>
        /// Португальский(Стандартный)
        /// </summary>
        LI_PortugueseStandard = 2070,
        /// <summary>
        /// Румынский
        /// </summary>
        LI_Romanian = 1048,
        /// <summary>
        /// Русский
        /// </summary>
        LI_Russian = 1049,
        /// <summary>
        /// Хорватский
        /// </summary>
        LI_Croatian = 1050,
        /// <summary>
        /// Сербский(Латинский)
        /// </summary>
        LI_SerbianLatin = 2074,
        /// <summary>
        /// Сербский(Кириллица)
        /// </summary>
        LI_SerbianCyrillic = 3098,
        /// <summary>
        /// Словацкий
        /// </summary>
        LI_Slovak = 1051,
        /// <summary>
        /// Шведский
        /// </summary>
        LI_Swedish = 1053,
        /// <summary>
        /// Шведский(Финляндия)
        /// </summary>
        LI_SwedishFinland = 2077,
        /// <summary>
        /// Турецкий
        /// </summary>
        LI_Turkish = 1055,
        /// <summary>
        /// Словенский
        /// </summary>
        LI_Slovenian = 1060,
        /// <summary>
        /// Африкаанс
        /// </summary>
        LI_Afrikaans = 1078,
        /// <summary>
        /// Албанский
        /// </summary>
        LI_Albanian = 1052,
        /// <summary>
        /// Баскский
        /// </summary>
        LI_Basque = 1069,
        /// <summary>
        /// Белорусский
        /// </summary>
        LI_Belarusian = 1059,
        /// <summary>
        /// Каталанский
        /// </summary>
        LI_Catalan = 1027,
        /// <summary>
        /// Эстонский
        /// </summary>
        LI_Estonian = 1061,
        /// <summary>
        /// Фарерский
        /// </summary>
        LI_Faeroese = 1080,
        /// <summary>
        /// Индонезийский
        /// </summary>
        LI_Indonesian = 1057,
        /// <summary>
        /// Латвийский
        /// </summary>
        LI_Latvian = 1062,
        /// <summary>
        /// Литовский
        /// </summary>
        LI_Lithuanian = 1063,
        /// <summary>
        /// Украинский
        /// </summary>
        LI_Ukrainian = 1058,
        /// <summary>
        /// Японский
        /// </summary>
        LI_Japanese = 1041,
        /// <summary>
        /// Корейский
        /// </summary>
        LI_Korean = 1042,
        /// <summary>
        /// Корейский(Johab)
        /// </summary>
        LI_KoreanJohab = 2066,
        /// <summary>
        /// Китайский(КНР)
        /// </summary>
        LI_ChinesePRC = 2052,
        /// <summary>
        /// Китайский(Сингапур)
        /// </summary>
        LI_ChineseSingapore = 4100,
        /// <summary>
        /// Тайский
        /// </summary>
        LI_Thai = 1054,
        /// <summary>
        /// Китайский(Тайвань)
        /// </summary>
        LI_ChineseTaiwan = 1028,
        /// <summary>
        /// Китайский(Гонконг)
        /// </summary>
        LI_ChineseHongKong = 3076,
        /// <summary>
        /// Вьетнамский
        /// </summary>
        LI_Vietnamese = 1066,
        /// <summary>
        /// Иврит
        /// </summary>
        LI_Hebrew = 1037,
        /// <summary>
        /// Македонский
        /// </summary>
        LI_Macedonian = 1071,
        /// <summary>
        /// Суахили
        /// </summary>
        LI_Swahili = 1089,
        /// <summary>
        /// Татарский
        /// </summary>
        LI_Tatar = 1092,
        /// <summary>
        /// Ирландский
        /// </summary>
        LI_Irish = 1552,
        /// <summary>
        /// Тагалог
        /// </summary>
        LI_Tagalog = 1553,
        /// <summary>
        /// Другой
        /// </summary>
        LI_User = 1554,
        /// <summary>
        /// Малайский(Малайзия)
        /// </summary>
        LI_MalayMalaysian = 1086,
        /// <summary>
        /// Малайский(Бруней)
        /// </summary>
        LI_MalayBruneiDarussalam = 2110,
        /// <summary>
        /// Маорийский
        /// </summary>
        LI_Maori = 1064,
        /// <summary>
        /// Румынский(Молдавия)
        /// </summary>
        LI_RomanianMoldavia = 2072,
        /// <summary>
        /// Ретороманский
        /// </summary>
        LI_RhaetoRomanic = 1047,
        /// <summary>
        /// Бретонский
        /// </summary>
        LI_Breton = 1536,
        /// <summary>
        /// Эсперанто
        /// </summary>
        LI_Esperanto = 1537,
        /// <summary>
        /// Фиджи
        /// </summary>
        LI_Fijian = 1538,
        /// <summary>
        /// Гавайи
        /// </summary>
        LI_Hawaiian = 1539,
        /// <summary>
        /// Латинский
        /// </summary>
        LI_Latin = 1540,
        /// <summary>
        /// Провансальский
        /// </summary>
        LI_Provencal = 1541,
        /// <summary>
        /// Самоа
        /// </summary>
        LI_Samoan = 1542,
        /// <summary>
        /// Валлийский
        /// </summary>
        LI_Welsh = 1543,
        /// <summary>
        /// Чеченский
        /// </summary>
        LI_Chechen = 1544,
        /// <summary>
        /// Крымско-татарский
        /// </summary>
        LI_CrimeanTatar = 1546,
        /// <summary>
        /// Монгольский
        /// </summary>
        LI_Mongol = 1104,
        /// <summary>
        /// Осетинский
        /// </summary>
        LI_Ossetic = 1547,
        /// <summary>
        /// Кабардино-черкесский
        /// </summary>
        LI_Kabardian = 1548,
        /// <summary>
        /// Идиш
        /// </summary>
        LI_Yiddish = 1085,
        /// <summary>
        /// Армянский(Восточный)
        /// </summary>
        LI_ArmenianEastern = 1067,
        /// <summary>
        /// Армянский(Западный)
        /// </summary>
        LI_ArmenianWestern = 32811,
        /// <summary>
        /// Древнеармянский(Грабар)
        /// </summary>
        LI_ArmenianGrabar = 33835,
        /// <summary>
        /// Немецкий(Новая орфография)
        /// </summary>
        LI_GermanNewSpelling = 32775,
        /// <summary>
        /// Русский(Старая орфография)
        /// </summary>
        LI_RussianOldSpelling = 32793,
        /// <summary>
        /// Азербайджанский(Кириллица)
        /// </summary>
        LI_AzeriCyrillic = 2092,
        /// <summary>
        /// Азербайджанский(Латинский)
        /// </summary>
        LI_AzeriLatin = 1068,
        /// <summary>
        /// Китайский (Макао)
        /// </summary>
        LI_ChineseMacau = 5124,
        /// <summary>
        /// Английский(Филиппины)
        /// </summary>
        LI_EnglishPhilippines = 13321,
        /// <summary>
        /// Английский(Зимбабве)
        /// </summary>
        LI_EnglishZimbabwe = 12297,
        /// <summary>
        /// Французский(Монако)
        /// </summary>
        LI_FrenchMonaco = 6156,
        /// <summary>
        /// Шотландский(Гэльский)
        /// </summary>
        LI_GaelicScottish = 1084,
        /// <summary>
        /// Казахский
        /// </summary>
        LI_Kazakh = 1087,
        /// <summary>
        /// Лапландский
        /// </summary>
        LI_Lappish = 1083,
        /// <summary>
        /// Литовский (классический)
        /// </summary>
        LI_LithuanianClassic = 2087,
        /// <summary>
        /// Мальтийский
        /// </summary>
        LI_Maltese = 1082,
        /// <summary>
        /// Русский(Молдавия)
        /// </summary>
        LI_RussianMoldavia = 2073,
        /// <summary>
        /// Лужицкий
        /// </summary>
        LI_Sorbian = 1070,
        /// <summary>
        /// Тсвана
        /// </summary>
        LI_Tswana = 1074,
        /// <summary>
        /// Узбекский(Кириллица)
        /// </summary>
        LI_UzbekCyrillic = 2115,
        /// <summary>
        /// Узбекский(Латинский)
        /// </summary>
        LI_UzbekLatin = 1091,
        /// <summary>
        /// Хоса
        /// </summary>
        LI_Xhosa = 1076,
        /// <summary>
        /// Зулу
        /// </summary>
        LI_Zulu = 1077,
        /// <summary>
        /// Абхазский
        /// </summary>
        LI_Abkhaz = 1556,
        /// <summary>
        /// Адыгейский
        /// </summary>
        LI_Adyghe = 1557,
        /// <summary>
        /// Аварский
        /// </summary>
        LI_Awar = 1558,
        /// <summary>
        /// Агульский
        /// </summary>
        LI_Agul = 1559,
        /// <summary>
        /// Алтайский
        /// </summary>
        LI_Altaic = 1545,
        /// <summary>
        /// Аймарский
        /// </summary>
        LI_Aymara = 1560,
        /// <summary>
        /// Башкирский
        /// </summary>
        LI_Bashkir = 1561,
        /// <summary>
        /// Бемба
        /// </summary>
        LI_Bemba = 1562,
        /// <summary>
        /// Блекфут
        /// </summary>
        LI_Blackfoot = 1563,
        /// <summary>
        /// Буготу
        /// </summary>
        LI_Bugotu = 1564,
        /// <summary>
        /// Бурятский
        /// </summary>
        LI_Buryat = 1565,
        /// <summary>
        /// Чаморро
        /// </summary>
        LI_Chamorro = 1566,
        /// <summary>
        /// Чукотский
        /// </summary>
        LI_Chukcha = 1567,
        /// <summary>
        /// Чувашский
        /// </summary>
        LI_Chuvash = 1568,
        /// <summary>
        /// Корсиканский
        /// </summary>
        LI_Corsican = 1569,
        /// <summary>
        /// Кроу
        /// </summary>
        LI_Crow = 1570,
        /// <summary>
        /// Даргинский
        /// </summary>
        LI_Dargwa = 1571,
        /// <summary>
        /// Дунганский
        /// </summary>
        LI_Dungan = 1572,
        /// <summary>
        /// Эскимосский(кириллица)
        /// </summary>
        LI_EskimoCyrillic = 1573,
        /// <summary>
        /// Эвенский
        /// </summary>
        LI_Even = 1574,
        /// <summary>
        /// Эвенкийский
        /// </summary>
        LI_Evenki = 1575,
        /// <summary>
        /// Фризский
        /// </summary>
        LI_Frisian = 1576,
        /// <summary>
        /// Фриульский
        /// </summary>
        LI_Friulian = 1577,
        /// <summary>
        /// Гагаузский
        /// </summary>
        LI_Gagauz = 1578,
        /// <summary>
        /// Галисийский
        /// </summary>
        LI_Galician = 1579,
        /// <summary>
        /// Ганда
        /// </summary>
        LI_Ganda = 1580,
        /// <summary>
        /// Эскимосский (латиница)
        /// </summary>
        LI_EskimoLatin = 1581,
        /// <summary>
        /// Гуарани
        /// </summary>
        LI_Guarani = 1582,
        /// <summary>
        /// Хани
        /// </summary>
        LI_Hani = 1583,
        /// <summary>
        /// Идо
        /// </summary>
        LI_Ido = 1584,
        /// <summary>
        /// Ингуш
        /// </summary>
        LI_Ingush = 1585,
        /// <summary>
        /// Интерлингва
        /// </summary>
        LI_Interlingua = 1586,
        /// <summary>
        /// Калмыцкий
        /// </summary>
        LI_Kalmyk = 1587,
        /// <summary>
        /// Каракалпакский
        /// </summary>
        LI_Karakalpak = 1588,
        /// <summary>
        /// Карачаево-балкарский
        /// </summary>
        LI_KarachayBalkar = 1589,
        /// <summary>
        /// Кашубский
        /// </summary>
        LI_Kasub = 1590,
        /// <summary>
        /// Кави
        /// </summary>
        LI_Kawa = 1591,
        /// <summary>
        /// Хакасский
        /// </summary>
        LI_Khakas = 1592,
        /// <summary>
        /// Ханты
        /// </summary>
        LI_Khanty = 1593,
        /// <summary>
        /// Кикуйю
        /// </summary>
        LI_Kikuyu = 1594,
        /// <summary>
        /// Киргизский
        /// </summary>
        LI_Kirgiz = 1595,
        /// <summary>
        /// Конго
        /// </summary>
        LI_Kongo = 1598,
        /// <summary>
        /// Коряцкий
        /// </summary>
        LI_Koryak = 1599,
        /// <summary>
        /// Кпелле
        /// </summary>
        LI_Kpelle = 1600,
        /// <summary>
        /// Кумык
        /// </summary>
        LI_Kumyk = 1601,
        /// <summary>
        /// Курдский
        /// </summary>
        LI_Kurdish = 1602,
        /// <summary>
        /// Лакский
        /// </summary>
        LI_Lak = 1604,
        /// <summary>
        /// Лезгинский
        /// </summary>
        LI_Lezgin = 1605,
        /// <summary>
        /// Луба
        /// </summary>
        LI_Luba = 1606,
        /// <summary>
        /// Малагасийский
        /// </summary>
        LI_Malagasy = 1607,
        /// <summary>
        /// Малинке
        /// </summary>
        LI_Malinke = 1608,
        /// <summary>
        /// Мансийский
        /// </summary>
        LI_Mansi = 1609,
        /// <summary>
        /// Марийский
        /// </summary>
        LI_Mari = 1610,
        /// <summary>
        /// Майя
        /// </summary>
        LI_Maya = 1611,
        /// <summary>
        /// Мяо
        /// </summary>
        LI_Miao = 1612,
        /// <summary>
        /// Минангкабавский
        /// </summary>
        LI_Minankabaw = 1613,
        /// <summary>
        /// Могавкский
        /// </summary>
        LI_Mohawk = 1614,
        /// <summary>
        /// Мордовский
        /// </summary>
        LI_Mordvin = 1615,
        /// <summary>
        /// Науатль
        /// </summary>
        LI_Nahuatl = 1616,
        /// <summary>
        /// Ненецкий
        /// </summary>
        LI_Nenets = 1618,
        /// <summary>
        /// Нивхский
        /// </summary>
        LI_Nivkh = 1619,
        /// <summary>
        /// Ногайский
        /// </summary>
        LI_Nogay = 1620,
        /// <summary>
        /// Ньянджа
        /// </summary>
        LI_Nyanja = 1621,
        /// <summary>
        /// Окциденталь
        /// </summary>
        LI_Occidental = 1622,
        /// <summary>
        /// Оджибвэй
        /// </summary>
        LI_Ojibway = 1623,
        /// <summary>
        /// Папиамента
        /// </summary>
        LI_Papiamento = 1624,
        /// <summary>
        /// Пиджин-английский
        /// </summary>
        LI_PidginEnglish = 1625,
        /// <summary>
        /// Кечуа
        /// </summary>
        LI_Quechua = 1626,
        /// <summary>
        /// Цыганский
        /// </summary>
        LI_Romany = 1627,
        /// <summary>
        /// Киньяруанда
        /// </summary>
        LI_Ruanda = 1628,
        /// <summary>
        /// Рунди
        /// </summary>
        LI_Rundi = 1629,
        /// <summary>
        /// Селькупский
        /// </summary>
        LI_Selkup = 1630,
        /// <summary>
        /// Шона
        /// </summary>
        LI_Shona = 1631,
        /// <summary>
        /// Сиу
        /// </summary>
        LI_Sioux = 1632,
        /// <summary>
        /// Сомали
        /// </summary>
        LI_Somali = 1633,
        /// <summary>
        /// Сото
        /// </summary>
        LI_Sotho = 1634,
        /// <summary>
        /// Сунда
        /// </summary>
        LI_Sunda = 1635,
        /// <summary>
        /// Свази
        /// </summary>
        LI_Swazi = 1636,
        /// <summary>
        /// Табассуранский
        /// </summary>
        LI_Tabassaran = 1637,
        /// <summary>
        /// Таджикский
        /// </summary>
        LI_Tajik = 1638,
        /// <summary>
        /// Таитянский
        /// </summary>
        LI_Tahitian = 1639,
        /// <summary>
        /// Тинпо
        /// </summary>
        LI_Tinpo = 1640,
        /// <summary>
        /// Тонганский
        /// </summary>
        LI_Tongan = 1641,
        /// <summary>
        /// Цонга
        /// </summary>
        LI_Tun = 1642,
        /// <summary>
        /// Туркменский
        /// </summary>
        LI_Turkmen = 1643,
        /// <summary>
        /// Тувинский
        /// </summary>
        LI_Tuvin = 1644,
        /// <summary>
        /// Удмуртский
        /// </summary>
        LI_Udmurt = 1645,
        /// <summary>
        /// Уйгурский(Кириллица)
        /// </summary>
        LI_UighurCyrillic = 1646,
        /// <summary>
        /// Висайский
        /// </summary>
        LI_Visayan = 1648,
        /// <summary>
        /// Волофский
        /// </summary>
        LI_Wolof = 1649,
        /// <summary>
        /// Якутский
        /// </summary>
        LI_Yakut = 1650,
        /// <summary>
        /// Сапотекский
        /// </summary>
        LI_Zapotec = 1651,
        /// <summary>
        /// Хауса
        /// </summary>
        LI_Hausa = 1652,
        /// <summary>
        /// Древнеанглийский
        /// </summary>
        LI_OldEnglish = 32777,
        /// <summary>
        /// Древненемецкий
        /// </summary>
        LI_OldGerman = 33799,
        /// <summary>
        /// Древнефранцузский
        /// </summary>
        LI_OldFrench = 32780,
        /// <summary>
        /// Древнеитальянский
        /// </summary>
        LI_OldItalian = 32784,
        /// <summary>
        /// Древнеиспанский
        /// </summary>
        LI_OldSpanish = 32778,
        /// <summary>
        /// Английский(Правовой)
        /// </summary>
        LI_EnglishLaw = 35849,
        /// <summary>
        /// Немецкий(Правовой)
        /// </summary>
        LI_GermanLaw = 34823,
        /// <summary>
        /// Немецкий(Правовой, Новая орфография)
        /// </summary>
        LI_GermanNewSpellingLaw = 35847,
        /// <summary>
        /// Английский(Медицинский)
        /// </summary>
        LI_EnglishMedical = 33801,
        /// <summary>
        /// Немецкий(медицинский)
        /// </summary>
        LI_GermanMedical = 36871,
        /// <summary>
        /// Немецкий(Медицинский, Новая орфография)
        /// </summary>
        LI_GermanNewSpellingMedical = 37895,
        /// <summary>
        /// Уйгурский(Латинский)
        /// </summary>
        LI_UighurLatin = 1647,
        /// <summary>
        /// Латвийский (Готика)
        /// </summary>
        LI_LatvianGothic = 1655,
    }

    /// <summary>
    /// Блоки расположения для страницы
    /// </summary>
    [ComImport, Guid("10002002-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public partial class LayoutBlocksClass : ILayoutBlocks, LayoutBlocks
    {
        /// <summary>
        /// Для доступа к определённому блоку расположения используйте свойство "Item[index]", где index (начиная с 0) - индекс блока.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IBlock Item([In] int Index);

        /// <summary>
        /// Для вставки блока расположения в определённый индекс, используйте метод "Insert". Если Вы хотите добавить блок расположения в конец, Вы можете просто использовать метод "Add".
        /// </summary>
        [DispId(4)]
        public virtual extern void Insert([In, MarshalAs(UnmanagedType.Interface)] IBlock Block, [In] int Index);

        /// <summary>
        /// Для вставки блока расположения в определённый индекс, используйте метод "Insert". Если Вы хотите добавить блок расположения в конец, Вы можете просто использовать метод "Add".
        /// </summary>
        [DispId(5)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] IBlock Block);

        /// <summary>
        /// Для удаления блока расположения по индексу, используйте метод "Remove".
        /// </summary>
        [DispId(6)]
        public virtual extern void Remove([In] int Index);

        /// <summary>
        /// Для удаления всех блоков, используйте метод "RemoveAll()".
        /// </summary>
        [DispId(7)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Копирует данные класса из From в текущий класс.
        /// </summary>
        [DispId(8)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] LayoutBlocks From);
    }

    /// <summary>
    /// Представление одной страницы
    /// </summary>
    [ComImport, Guid("10002001-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public partial class LayoutClass : ILayout, Layout
    {
        
        /// <summary>
        /// Для копирования другого класса "Layout" в текущий используйте метод "CopyFrom()".
        /// </summary>
        [DispId(8)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] Layout From);
        
        /// <summary>
        /// Методы "SaveToFile", "LoadFromFile", "SaveToMemory" и "LoadFromMemory" полезны при сериализации класса в файл, или же для копирования объекта.
        /// Данный метод сохраняет данные класса в файл. Требуется полный путь к файлу.
        /// </summary>
        [DispId(9)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Методы "SaveToFile", "LoadFromFile", "SaveToMemory" и "LoadFromMemory" полезны при сериализации класса в файл, или же для копирования объекта.
        /// Данный метод загружает данные класса из файла. Требуется полный путь к файлу.
        /// </summary>
        [DispId(10)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Методы "SaveToFile", "LoadFromFile", "SaveToMemory" и "LoadFromMemory" полезны при сериализации класса в файл, или же для копирования объекта.
        /// Данный метод сохраняет данные класса в память как HGlobal. Возвращает код HGlobal, или 0 в случае ошибки. Для полной очистки, пользователь должен вызвать функцию HGlobalFree() после использования.
        /// </summary>
        [DispId(11)]
        public virtual extern int SaveToMemory();
        
        /// <summary>
        /// Методы "SaveToFile", "LoadFromFile", "SaveToMemory" и "LoadFromMemory" полезны при сериализации класса в файл, или же для копирования объекта.
        /// Данный метод загружает данные класса из памяти как HGlobal.
        /// </summary>
        [DispId(12)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
        
        /// <summary>
        /// Для добавления области в страницу, используйте метод "AddBlock".
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(14)]
        public virtual extern IBlock AddBlock([In, ComAliasName("FREngine.BlockTypeEnum")] BlockTypeEnum BlockType, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] Region BlockRegion);
        
        /// <summary>
        /// Метод "InsertBlock" используется для вставки блока по заданному индексу.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(15)]
        public virtual extern IBlock InsertBlock([In] int Index, [In, ComAliasName("FREngine.BlockTypeEnum")] BlockTypeEnum BlockType, [In, Optional, DefaultParameterValue(null), MarshalAs(UnmanagedType.Interface)] Region BlockRegion);
    }

    /// <summary>
    /// Коллекция типов "Layout"
    /// </summary>
    [ComImport, Guid("10002038-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class LayoutsCollectionClass : ILayoutsCollection, LayoutsCollection
    {
        /// <summary>
        /// Для доступа к определённому типу "Layout" используйте свойство "Item[index]", где index (начиная с 0, до Count-1) - индекс коллекции.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Layout Item([In] int Index);

        /// <summary>
        /// Для вставки типа "Layout" в определённый индекс, используйте метод "Insert". Если Вы хотите добавить тип "Layout" в конец коллекции, Вы можете просто использовать метод "Add".
        /// </summary>
        [DispId(4)]
        public virtual extern void Insert([In, MarshalAs(UnmanagedType.Interface)] Layout Value, [In] int Index);

        /// <summary>
        /// Для вставки типа "Layout" в определённый индекс, используйте метод "Insert". Если Вы хотите добавить тип "Layout" в конец коллекции, Вы можете просто использовать метод "Add".
        /// </summary>
        [DispId(5)]
        public virtual extern void Add([In, MarshalAs(UnmanagedType.Interface)] Layout Value);

        /// <summary>
        /// Для удаления индекса типа "Layout", используйте метод "Remove".
        /// </summary>
        [DispId(6)]
        public virtual extern void Remove([In] int Index);

        /// <summary>
        /// Для удаления всех типов "Layout", используйте метод "RemoveAll()".
        /// </summary>
        [DispId(7)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Копирует данные класса из From в текущий класс.
        /// </summary>
        [DispId(8)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] LayoutsCollection From);
    }

    /// <summary>
    /// Тип лицензионной страницы
    /// </summary>
    public enum LicenseCounterTypeEnum
    {
        
        /// <summary>
        /// Страницы.
        /// </summary>
        LCT_Pages = 0,
        
        /// <summary>
        /// Counts recognized characters rather than pages, alongside LCT_Pages above. The numeric
        /// values of this enum pass unchanged across the COM boundary, so each member must keep its
        /// number: renumbering LCT_Characters away from 1 would make the engine read it as a
        /// different counter type. New members should take unused numbers rather than shift
        /// existing ones.
        /// </summary>
        LCT_Characters = 1,
        
        /// <summary>
        /// Страницы Fine Reader XIX.
        /// </summary>
        LCT_FineReaderXIXPages = 2,
        
        /// <summary>
        /// Символы Fine Reader XIX.
        /// </summary>
        LCT_FineReaderXIXCharacters = 3,
    }

    /// <summary>
    /// Numbered list made of levels, addressed from 0 to Count - 1 through Item. AddLevel returns
    /// the new ListLevel rather than taking one, so the caller sets its properties after the call.
    /// RemoveAll clears every level at once, and the class has no single-level remove. The Guid
    /// names the COM class, and it must stay identical to the one the engine registers, or creating
    /// the object fails. ClassInterfaceType.None means no class interface is generated, so callers
    /// reach these members only through IList and List. Each extern member is bound by its DispId,
    /// so changing a DispId, or the order and types of the parameters, would make calls land on the
    /// wrong engine method.
    /// </summary>
    [Guid("100020AD-0000-1056-976E-008048D53AE3"), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class ListClass : IList, List
    {
        /// <summary>
        /// Для доступа к определённому уровню нумерации, используйте свойство "Item[index]", где индекс начинается с 0 до Count - 1.
        /// </summary>
        [DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ListLevel Item([In] int Index);

        /// <summary>
        /// Для добавления уровня нумерации, используйте метод "AddLevel()".
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(4)]
        public virtual extern ListLevel AddLevel();

        /// <summary>
        /// Для удаления всех уровней нумерации, используйте метод "RemoveAll()".
        /// </summary>
        [DispId(5)]
        public virtual extern void RemoveAll();
    }

    /// <summary>
    /// Коллекция целочисленных значений
    /// </summary>
    [Guid("10002036-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class LongsCollectionClass : ILongsCollection, LongsCollection
    {
        /// <summary>
        /// Для доступа к определённому целочисленному значению в коллекции используйте свойство "Item[index]", где индекс начинается с 0 до Count - 1.
        /// </summary>
        [DispId(3)]
        public virtual extern int Item([In] int Index);

        /// <summary>
        /// Для вставки целочисленного значения в определённую позицию в коллекции, используйте метод "Insert". Если Вы хотите добавить целочисленное значение в коллекцию, Вы можете просто использовать метод "Add".
        /// </summary>
        [DispId(4)]
        public virtual extern void Insert([In] int Value, [In] int Index);

        /// <summary>
        /// Для вставки целочисленного значения в определённую позицию в коллекции, используйте метод "Insert". Если Вы хотите добавить целочисленное значение в коллекцию, Вы можете просто использовать метод "Add".
        /// </summary>
        [DispId(5)]
        public virtual extern void Add([In] int Value);

        /// <summary>
        /// Для удаления целочисленного значения, используйте метод "Remove".
        /// </summary>
        [DispId(6)]
        public virtual extern void Remove([In] int Index);

        /// <summary>
        /// Для удаления всех целочисленных значений, используйте метод "RemoveAll()".
        /// </summary>
        [DispId(7)]
        public virtual extern void RemoveAll();

        /// <summary>
        /// Копирует данные класса из From в текущий класс.
        /// </summary>
        [DispId(8)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] LongsCollection From);
    }

    /// <summary>
    /// Основной Текст
    /// </summary>
    [Guid("1000209C-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class MainTextClass : IMainText, MainText
    {
        /// <summary>
        /// Для доступа к определённой границе какого-либо столбца, используйте свойство "RightColumnBound[index]".
        /// </summary>
        [DispId(7)]
        public virtual extern int get_RightColumnBound([In] int Index);

        /// <summary>
        /// Для установки определённой границы какого либо столбца, используйте свойство "RightColumnBound[index]".
        /// </summary>
        [DispId(7)]
        public virtual extern void set_RightColumnBound([In] int Index, [In] int Result);

        /// <summary>
        /// Для добавления колоночной границы, используйте метод "AddColumn()".
        /// </summary>
        [DispId(8)]
        public virtual extern void AddColumn([In] int Left, [In] int Right);

        /// <summary>
        /// Для удаления колоночной границы, используйте метод "RemoveColumn()".
        /// </summary>
        [DispId(9)]
        public virtual extern void RemoveColumn([In] int Index);
    }

    /// <summary>
    /// Формат Изображения
    /// </summary>
    public enum MemoryImageFormatEnum
    {
        
        /// <summary>
        /// Бинарный
        /// </summary>
        MIF_BlackAndWhite = 0,
        
        /// <summary>
        /// Оттенки Серого
        /// </summary>
        MIF_Gray = 1,
        
        /// <summary>
        /// Цветной
        /// </summary>
        MIF_Color = 2,
    }

    /// <summary>
    /// Язык системных сообщений
    /// </summary>
    public enum MessagesLanguageEnum
    {
        
        /// <summary>
        /// Английский
        /// </summary>
        ML_English = 0,
        
        /// <summary>
        /// Русский
        /// </summary>
        ML_Russian = 1,
        
        /// <summary>
        /// Немецкий
        /// </summary>
        ML_German = 2,
        
        /// <summary>
        /// Французский
        /// </summary>
        ML_French = 3,
        
        /// <summary>
        /// Украинский
        /// </summary>
        ML_Ukrainian = 4,
        
        /// <summary>
        /// Испанский
        /// </summary>
        ML_Spanish = 5,
        
        /// <summary>
        /// Итальянский
        /// </summary>
        ML_Italian = 6,
        
        /// <summary>
        /// Нидерландский(Стандартный)
        /// </summary>
        ML_DutchStandard = 7,
        
        /// <summary>
        /// Датский
        /// </summary>
        ML_Danish = 8,
        
        /// <summary>
        /// Шведский
        /// </summary>
        ML_Swedish = 9,
        
        /// <summary>
        /// Словацкий
        /// </summary>
        ML_Slovak = 14,
        
        /// <summary>
        /// Польский
        /// </summary>
        ML_Polish = 15,
        
        /// <summary>
        /// Чешский
        /// </summary>
        ML_Czech = 16,
        
        /// <summary>
        /// Венгерский
        /// </summary>
        ML_Hungarian = 17,
        
        /// <summary>
        /// Литовский
        /// </summary>
        ML_Lithuanian = 18,
        
        /// <summary>
        /// Эстонский
        /// </summary>
        ML_Estonian = 20,
        
        /// <summary>
        /// Болгарский
        /// </summary>
        ML_Bulgarian = 23,
        
        /// <summary>
        /// Турецкий
        /// </summary>
        ML_Turkish = 24,
        
        /// <summary>
        /// Бразильский(Португальский)
        /// </summary>
        ML_PortugueseBrazilian = 27,
        
        /// <summary>
        /// Корейский
        /// </summary>
        ML_Korean = 63,
        
        /// <summary>
        /// Китайский(КНР)
        /// </summary>
        ML_ChinesePRC = 64,
        
        /// <summary>
        /// Китайский(Тайвань)
        /// </summary>
        ML_ChineseTaiwan = 65,
    }

    /// <summary>
    /// Режим обнаружения моноширинности
    /// </summary>
    public enum MonospaceDetectionModeEnum
    {
        
        /// <summary>
        /// Авто
        /// </summary>
        MDM_Auto = 0,
        
        /// <summary>
        /// Шрифт не является моноширинным
        /// </summary>
        MDM_NotMonospace = 1,
        
        /// <summary>
        /// Шрифт является моноширинным
        /// </summary>
        MDM_Monospace = 2,
    }

    /// <summary>
    /// Режим мульти обработки
    /// </summary>
    public enum MultiProcessingModeEnum
    {
        
        /// <summary>
        /// Выполнить обработку последовательным способом.
        /// </summary>
        MPM_Sequential = 0,
        
        /// <summary>
        /// Выбрать способ обработки автоматически.
        /// </summary>
        MPM_Auto = 1,
        
        /// <summary>
        /// Выполнить параллельную обработку.
        /// </summary>
        MPM_Parallel = 2,
    }

    /// <summary>
    /// Класс MultipageImageWriter содержит функции для записи многостраничных изображений.
    /// </summary>
    [ComImport, Guid("10002029-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None)]
    public class MultipageImageWriterClass : IMultipageImageWriter, MultipageImageWriter
    {
        /// <summary>
        /// Добавляет новую страницу в данные класса MultipageImageWriter.
        /// </summary>
        [DispId(2)]
        public virtual extern void AddPage([In, MarshalAs(UnmanagedType.Interface)] Image ImagePage);
    }

    /// <summary>
    /// Стиль нумерации
    /// </summary>
    public enum NumberingStyleEnum
    {
        
        /// <summary>
        /// W3c - Без Нумерации
        /// </summary>
        NS_None = 0,
        
        /// <summary>
        /// W3c - Decimal
        /// </summary>
        NS_Decimal = 1,
        
        /// <summary>
        /// W3c - Верхне Римский
        /// </summary>
        NS_UpperRoman = 2,
        
        /// <summary>
        /// W3c - Нижне Римский
        /// </summary>
        NS_LowerRoman = 3,
        
        /// <summary>
        /// W3c - Верхне Латинский
        /// </summary>
        NS_UpperLetter = 4,
        
        /// <summary>
        /// W3c - Нижне Латинский
        /// </summary>
        NS_LowerLetter = 5,
        
        /// <summary>
        /// OpenDocument - Последовательный
        /// </summary>
        NS_Ordinal = 6,
        
        /// <summary>
        /// OpenDocument - Записанный английским языком
        /// </summary>
        NS_CardinalText = 7,
        
        /// <summary>
        /// OpenDocument - Записанный английским языком
        /// </summary>
        NS_OrdinalText = 8,
        
        /// <summary>
        /// W3c - Шестнадцатеричный
        /// </summary>
        NS_Hex = 9,
        
        /// <summary>
        /// OpenDocument - Chicago
        /// </summary>
        NS_Chicago = 10,
        
        /// <summary>
        /// W3c - Цифровой с Идеографическими символами 
        /// </summary>
        NS_IdeographDigital = 11,
        
        /// <summary>
        /// W3c - Японские счеты
        /// </summary>
        NS_JapaneseCounting = 12,
        
        /// <summary>
        /// W3c - Aiueo стиль японского алфавита
        /// </summary>
        NS_Aiueo = 13,
        
        /// <summary>
        /// W3c - Iroha стиль японского алфавита
        /// </summary>
        NS_Iroha = 14,
        
        /// <summary>
        /// W3c - Цифры (шириной в 2 байта)
        /// </summary>
        NS_DecimalFullWidth = 15,
        
        /// <summary>
        /// W3c - Цифры (шириной в 1 байт)
        /// </summary>
        NS_DecimalHalfWidth = 16,
        
        /// <summary>
        /// W3c - Юридические счеты
        /// </summary>
        NS_JapaneseLegal = 17,
        
        /// <summary>
        /// W3c - Японские Десять-тысячи
        /// </summary>
        NS_JapaneseDigitalTenThousand = 18,
        
        /// <summary>
        /// W3c - Цифры в круге
        /// </summary>
        NS_DecimalEnclosedCircle = 19,
        
        /// <summary>
        /// W3c - Цифры (шириной в 2 байта)
        /// </summary>
        NS_DecimalFullWidth2 = 20,
        
        /// <summary>
        /// W3c - Aiueo (шириной в 2 байта)
        /// </summary>
        NS_AiueoFullWidth = 21,
        
        /// <summary>
        /// W3c - Iroha (шириной в 2 байта)
        /// </summary>
        NS_IrohaFullWidth = 22,
        
        /// <summary>
        /// W3c - Цифры(с 0 в первом числе; 01,02,03)
        /// </summary>
        NS_DecimalZero = 23,
        
        /// <summary>
        /// W3c - Круглая метка
        /// </summary>
        NS_Bullet = 24,
        
        /// <summary>
        /// W3c - Корейский алфавит
        /// </summary>
        NS_Ganada = 25,
        
        /// <summary>
        /// W3c -  Корейские Согласные
        /// </summary>
        NS_Chosung = 26,
        
        /// <summary>
        /// W3c - Цифры с точкой
        /// </summary>
        NS_DecimalEnclosedFullstop = 27,
        
        /// <summary>
        /// W3c - Цифры в скобках
        /// </summary>
        NS_DecimalEnclosedParen = 28,
        
        /// <summary>
        /// W3c - Цифры в круге в Китайском
        /// </summary>
        NS_DecimalEnclosedCircleChinese = 29,
        
        /// <summary>
        /// W3c - Идеографические символы в круге
        /// </summary>
        NS_IdeographEnclosedCircle = 30,
        
        /// <summary>
        /// W3c - Традиционные идеографические символы
        /// </summary>
        NS_IdeographTraditional = 31,
        
        /// <summary>
        /// W3c - Символы Zodiac
        /// </summary>
        NS_IdeographZodiac = 32,
        
        /// <summary>
        /// W3c - Традиционные Тайваньские символы Zodiac (Old CNS)
        /// </summary>
        NS_IdeographZodiacTraditional = 33,
        
        /// <summary>
        /// W3c - Тайваньские подсчеты
        /// </summary>
        NS_TaiwaneseCounting = 34,
        
        /// <summary>
        /// W3c - Традиционный юридический формат
        /// </summary>
        NS_IdeographLegalTraditional = 35,
        
        /// <summary>
        /// W3c Тайваньские увеличиваются по тысяч записанному на Тайваньском
        /// </summary>
        NS_TaiwaneseCountingThousand = 36,
        
        /// <summary>
        /// W3c - Тайваньский формат цифр
        /// </summary>
        NS_TaiwaneseDigital = 37,
        
        /// <summary>
        /// W3c - Китайские подсчеты (записанные в Китайских символах)
        /// </summary>
        NS_ChineseCounting = 38,
        
        /// <summary>
        /// W3c - Упрощённый китайский юридический формат
        /// </summary>
        NS_ChineseLegalSimplified = 39,
        
        /// <summary>
        /// W3c -  Китайские увеличиваются по тысяч записанному на Китайском
        /// </summary>
        NS_ChineseCountingThousand = 40,
        
        /// <summary>
        /// W3c - Источник данных определяется приложением
        /// </summary>
        NS_ApplicationDefined = 41,
        
        /// <summary>
        /// W3c - Корейский формат цифр
        /// </summary>
        NS_KoreanDigital = 42,
        
        /// <summary>
        /// W3c - Корейские подсчеты
        /// </summary>
        NS_KoreanCounting = 43,
        
        /// <summary>
        /// W3c - Корейский юридический формат
        /// </summary>
        NS_KoreanLegal = 44,
        
        /// <summary>
        /// W3c - Корейский формат цифр
        /// </summary>
        NS_KoreanDigital2 = 45,
        
        /// <summary>
        /// W3c - Ивритские числа 1-8
        /// </summary>
        NS_Hebrew1 = 46,
        
        /// <summary>
        /// W3c - Арабские алфавиты
        /// </summary>
        NS_ArabicAlpha = 47,
        
        /// <summary>
        /// W3c - Ивритские числа 2
        /// </summary>
        NS_Hebrew2 = 48,
        
        /// <summary>
        /// W3c - Арабские числа
        /// </summary>
        NS_ArabicAbjad = 49,
        
        /// <summary>
        /// W3c - Хинди гласные
        /// </summary>
        NS_HindiVowels = 50,
        
        /// <summary>
        /// W3c - Хинди согласные
        /// </summary>
        NS_HindiConsonants = 51,
        
        /// <summary>
        /// W3c - Хинди текст числа
        /// </summary>
        NS_HindiNumbers = 52,
        
        /// <summary>
        /// W3c - Хинди текст подсчеты
        /// </summary>
        NS_HindiCounting = 53,
        
        /// <summary>
        /// W3c - Тайские символы
        /// </summary>
        NS_ThaiLetters = 54,
        
        /// <summary>
        /// W3c - Тайские числа
        /// </summary>
        NS_ThaiNumbers = 55,
        
        /// <summary>
        /// W3c - Тайские подсчеты
        /// </summary>
        NS_ThaiCounting = 56,
        
        /// <summary>
        /// W3c - Вьетнамские подсчеты
        /// </summary>
        NS_VietnameseCounting = 57,
        
        /// <summary>
        /// W3c - Цифры, обрамлённые тире
        /// </summary>
        NS_NumberInDash = 58,
        
        /// <summary>
        /// W3c - Русские буквы в нижнем регистре
        /// </summary>
        NS_RussianLower = 59,
        
        /// <summary>
        /// W3c - Русские буквы в верхнем регистре
        /// </summary>
        NS_RussianUpper = 60,
    }

    /// <summary>
    /// Цвета объектов.
    /// </summary>
    public enum ObjectsColorEnum
    {
        
        /// <summary>
        /// Красный.
        /// </summary>
        OC_Red = 0,
        
        /// <summary>
        /// Зелёный.
        /// </summary>
        OC_Green = 1,
        
        /// <summary>
        /// Синий.
        /// </summary>
        OC_Blue = 2,
        
        /// <summary>
        /// Жёлтый.
        /// </summary>
        OC_Yellow = 3,
    }

    /// <summary>
    /// Данный класс используется для извлечения объектов на странице.
    /// </summary>
    [Guid("10002093-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class ObjectsExtractionParamsClass : IObjectsExtractionParams, ObjectsExtractionParams
    {
        /// <summary>
        /// Сохраняет данные в файл (полный путь файла). Полезно для сериализации класса.
        /// </summary>
        [DispId(12)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Загружает данные из файла (полный путь файла). Полезно для десериализации класса.
        /// </summary>
        [DispId(13)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);

        /// <summary>
        /// Сохраняет данные класса в памяти как HGlobal. Возвращает код HGlobal, или 0 в случае ошибки. Для полной очистки, пользователь должен вызвать функцию HGlobalFree() после использования.
        /// </summary>
        [DispId(14)]
        public virtual extern int SaveToMemory();
        
        /// <summary>
        /// Загружает данные класса из памяти как HGlobal.
        /// </summary>
        [DispId(15)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
        
        /// <summary>
        /// Копирует данные класса из From в текущий класс.
        /// </summary>
        [DispId(16)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] ObjectsExtractionParams From);
    }

    /// <summary>
    /// Тип объекта.
    /// </summary>
    public enum ObjectsTypeEnum
    {
        
        /// <summary>
        /// Полное изображение объекта (в том числе текст и тони).
        /// </summary>
        OT_Full = 0,
        
        /// <summary>
        /// Изображение фона объекта (уже обработанное).
        /// </summary>
        OT_Background = 1,
        
        /// <summary>
        /// Изображение печати (оригинала).
        /// </summary>
        OT_Stamp = 2,
    }

    /// <summary>
    /// Режим обнаружения ориентации
    /// </summary>
    public enum OrientationDetectionModeEnum
    {
        
        /// <summary>
        /// Быстрый
        /// </summary>
        ODM_Fast = 0,
        
        /// <summary>
        /// Нормальный
        /// </summary>
        ODM_Normal = 1,
        
        /// <summary>
        /// Тщательный
        /// </summary>
        ODM_Thorough = 2,
    }

    /// <summary>
    /// Класс OrientationDetectionParams содержит параметры обнаружения ориентации текста.
    /// </summary>
    [Guid("100020C1-0000-1056-976E-008048D53AE3"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class OrientationDetectionParamsClass : IOrientationDetectionParams, OrientationDetectionParams
    {
        
        /// <summary>
        /// Копирует данные класса из From в текущий класс.
        /// </summary>
        [DispId(11)]
        public virtual extern void CopyFrom([In, MarshalAs(UnmanagedType.Interface)] OrientationDetectionParams From);
        
        /// <summary>
        /// Сохраняет данные в файл (полный путь файла). Полезно для сериализации класса.
        /// </summary>
        [DispId(12)]
        public virtual extern void SaveToFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Загружает данные из файла (полный путь файла). Полезно для десериализации класса.
        /// </summary>
        [DispId(13)]
        public virtual extern void LoadFromFile([In, MarshalAs(UnmanagedType.BStr)] string Path);
        
        /// <summary>
        /// Сохраняет данные класса в памяти как HGlobal. Возвращает код HGlobal, или 0 в случае ошибки. Для полной очистки, пользователь должен вызвать функцию HGlobalFree() после использования.
        /// </summary>
        [DispId(14)]
        public virtual extern int SaveToMemory();
        
        /// <summary>
        /// Загружает данные класса из памяти как HGlobal.
        /// </summary>
        [DispId(15)]
        public virtual extern void LoadFromMemory([In] int HGlobal);
    }

    /// <summary>
    /// Режим соответствия PDF/A
    /// </summary>
    public enum PDFAComplianceModeEnum
    {
        
        /// <summary>
        /// Без соответствия PDF/A
        /// </summary>
        PCM_None = 0,
        
        /// <summary>
        /// PDF/A-1b
        /// </summary>
        PCM_Pdfa_1b = 1,
        
        /// <summary>
        /// PDF/A-1a
        /// </summary>
        PCM_Pdfa_1a = 2,
    }
}
