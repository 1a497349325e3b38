/*
 * Defines two kinds of fixed identifiers as public static fields of one internal class that has no
 * methods. The first kind is a 128-bit identifier held as a four-element int array; many of these
 * differ from each other in only one or two words. The second kind is a small integer code paired
 * with a string field whose text is exactly that code's field name. The class keeps no state
 * beyond these fields. Each field is created once when the class is first used, and every reader
 * then shares that single instance, so the only thing a caller does is read and compare the
 * values.
 */
namespace PQM_Tool
{
	/// <summary>
	/// Every member is static and the class declares no constructor, so code uses it as
	/// PQDIFConstants.tagBlank and never creates an instance. Being internal, it is visible only
	/// inside its own assembly. Array constants come first and the int/string pairs follow from
	/// ID_COMP_STYLE_NONE on. A lookup that walks the fields by reflection gets both kinds mixed
	/// together and has to sort them by field type.
	/// </summary>
	internal class PQDIFConstants
	{
		/// <summary>
		/// Each tag and ID array holds four 32-bit ints, 128 bits in all, and the identity is the
		/// whole group of four words. Arrays in C# compare by reference with == and Equals, so a
		/// value read from input must be checked against one of these arrays word by word, for
		/// example with SequenceEqual. A negative word only means its top bit is set when the word
		/// is stored as a signed int.
		/// </summary>
		public static int[] tagBlank = new int[]
		{
			-1988917736,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// This differs from tagBlank only in the first word, -1988917754 against -1988917736; the
		/// other three words are the same. A matcher that compared only the last three words would
		/// treat the two as equal. Every tag from here down to tagNotes has the same last three
		/// words, so inside this group the first word alone tells them apart.
		/// </summary>
		public static int[] tagContainer = new int[]
		{
			-1988917754,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The first words of the three record tags are not consecutive. Data source is
		/// -1988917735, observation (below) is -1988917734, and monitor settings comes from another
		/// group altogether. Do not work out one record tag from another by adding an offset.
		/// </summary>
		public static int[] tagRecDataSource = new int[]
		{
			-1988917735,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// Unlike the tags around it, the second word here is 298841589 rather than 298840515,
		/// while the last two words still match tagBlank. Two tags can therefore share their last
		/// two words and still differ in both of the first two, which is another reason the
		/// comparison has to cover all four words.
		/// </summary>
		public static int[] tagRecMonitorSettings = new int[]
		{
			-1265793652,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagRecObservation = new int[]
		{
			-1988917734,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// tagVersionInfo through tagNotes use first words that count up by one from -1988917753 to
		/// -1988917737, although tagApplication and tagSecurity break the order in which they are
		/// declared. Because the fields are listed by name and not sorted by value, a table built
		/// by walking the fields in order is not sorted by identifier.
		/// </summary>
		public static int[] tagVersionInfo = new int[]
		{
			-1988917753,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// This first word, -1988917752, is one more than tagVersionInfo's -1988917753 and one less
		/// than tagCreation's -1988917751. If an element value is mistaken for one of its
		/// neighbours, look at the first word only, since the last three words are shared.
		/// </summary>
		public static int[] tagFileName = new int[]
		{
			-1988917752,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagCreation = new int[]
		{
			-1988917751,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagLastSaved = new int[]
		{
			-1988917750,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// Times-saved is -1988917749, between last-saved at -1988917750 and language at
		/// -1988917748, so the three are consecutive in value as well as in declaration order.
		/// </summary>
		public static int[] tagTimesSaved = new int[]
		{
			-1988917749,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagLanguage = new int[]
		{
			-1988917748,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagTitle = new int[]
		{
			-1988917747,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagSubject = new int[]
		{
			-1988917746,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagAuthor = new int[]
		{
			-1988917745,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagKeywords = new int[]
		{
			-1988917744,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagComments = new int[]
		{
			-1988917743,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagLastSavedBy = new int[]
		{
			-1988917742,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// This first word, -1988917725, lies outside the run -1988917753..-1988917737 that the
		/// fields around it use, even though it is declared between tagLastSavedBy (-1988917742)
		/// and tagSecurity (-1988917741). Searching that run by value alone will not find it.
		/// </summary>
		public static int[] tagApplication = new int[]
		{
			-1988917725,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagSecurity = new int[]
		{
			-1988917741,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagOwner = new int[]
		{
			-1988917740,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagCopyright = new int[]
		{
			-1988917739,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagTrademarks = new int[]
		{
			-1988917738,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagNotes = new int[]
		{
			-1988917737,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The three compression tags use the consecutive first words -1988917733, -1988917732 and
		/// -1988917731 with the shared tail. The integer codes ID_COMP_STYLE_* and ID_COMP_ALG_*
		/// further down are ordinary ints, not four-word arrays, so a value stored under one of
		/// these tags is compared with == rather than word by word.
		/// </summary>
		public static int[] tagCompressionStyleID = new int[]
		{
			-1988917733,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagCompressionAlgorithmID = new int[]
		{
			-1988917732,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagCompressionChecksum = new int[]
		{
			-1988917731,
			298840515,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// tagName starts a block whose second word is 298841589. Name through PhoneVoice run from
		/// -1265793630 to -1265793623, while the two contact tags right after it move to another
		/// second word. A tag's position in the declarations says nothing about which group its
		/// words come from.
		/// </summary>
		public static int[] tagName = new int[]
		{
			-1265793630,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagAddress1 = new int[]
		{
			-1265793629,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagAddress2 = new int[]
		{
			-1265793628,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagCity = new int[]
		{
			-1265793627,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagState = new int[]
		{
			-1265793626,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagPostalCode = new int[]
		{
			-1265793625,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagCountry = new int[]
		{
			-1265793624,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagPhoneVoice = new int[]
		{
			-1265793623,
			298841589,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// Phone FAX and e-mail take the second word 298841966 and first words 1031303040 and
		/// 1031303041. They share no first two words with tagPhoneVoice, whose first word is
		/// -1265793623, despite being declared next to it.
		/// </summary>
		public static int[] tagPhoneFAX = new int[]
		{
			1031303040,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagEMail = new int[]
		{
			1031303041,
			298841966,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The data-source descriptor tags run from -1265793663 (DataSourceTypeID) up to
		/// -1265793653 (CoordinatesDS), with -1265793652 used earlier by tagRecMonitorSettings. The
		/// record tag and the element tags therefore sit in the same number run.
		/// </summary>
		public static int[] tagDataSourceTypeID = new int[]
		{
			-1265793663,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagVendorID = new int[]
		{
			-1265793662,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagEquipmentID = new int[]
		{
			-1265793661,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagCustomSourceInfo = new int[]
		{
			-1265793660,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagSerialNumberDS = new int[]
		{
			-1265793659,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagVersionDS = new int[]
		{
			-1265793658,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagNameDS = new int[]
		{
			-1265793657,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagOwnerDS = new int[]
		{
			-1265793656,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagLocationDS = new int[]
		{
			-1265793655,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagTimeZoneDS = new int[]
		{
			-1265793654,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagCoordinatesDS = new int[]
		{
			-1265793653,
			298841589,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The two channel-definition tags differ by one: the collection is -1265793651 and the
		/// single entry is -1265793650. Mixing up the container tag and the entry tag makes a
		/// parser treat a list as one item or one item as a list, and only the first word shows the
		/// difference.
		/// </summary>
		public static int[] tagChannelDefns = new int[]
		{
			-1265793651,
			298841589,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The instrument descriptors use the 298841966 second word and first words
		/// 1031303042–1031303044, while ChannelName, PhaseID and the other channel fields use
		/// 298841589. Equal-looking neighbours in the source can come from different word families.
		/// </summary>
		public static int[] tagInstrumentTypeID = new int[]
		{
			1031303042,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagInstrumentModelName = new int[]
		{
			1031303043,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagInstrumentModelNumber = new int[]
		{
			1031303044,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagOneChannelDefn = new int[]
		{
			-1265793650,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagChannelName = new int[]
		{
			-1265793648,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagPhaseID = new int[]
		{
			-1265793647,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagOtherChannelIdentifier = new int[]
		{
			-1265793645,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagGroupName = new int[]
		{
			-1265793644,
			298841589,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// This first word, -1265793646, falls between tagPhaseID (-1265793647) and
		/// tagOtherChannelIdentifier (-1265793645), although the field is declared after
		/// tagGroupName (-1265793644). Declaration order and value order disagree here.
		/// </summary>
		public static int[] tagQuantityTypeID = new int[]
		{
			-1265793646,
			298841589,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// This differs from ID_INSTR_TYPE_SA only in the first word: -963581838 here against
		/// -963581839 there, with the same last three words. A tag and an ID value can be one apart
		/// in the first word, so the field being compared against has to come from the right group.
		/// </summary>
		public static int[] tagQuantityMeasuredID = new int[]
		{
			-963581838,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] tagPhysicalChannel = new int[]
		{
			-1988917726,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagQuantityName = new int[]
		{
			-1265793643,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagPrimarySeriesIdx = new int[]
		{
			-1265793642,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagSeriesDefns = new int[]
		{
			-1265793640,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagOneSeriesDefn = new int[]
		{
			-1265793638,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagValueTypeID = new int[]
		{
			-1265793636,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagQuantityUnitsID = new int[]
		{
			-1265793637,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagQuantityCharacteristicID = new int[]
		{
			1031303070,
			298841966,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// All four words differ from every tag above, with no shared tail: -1592593375, 299020561,
		/// 1073756059, 674049029. Code that checks the common tail before comparing first words
		/// would never match this tag.
		/// </summary>
		public static int[] tagQuantitySignificantDigitsID = new int[]
		{
			-1592593375,
			299020561,
			1073756059,
			674049029
		};

		/// <summary>
		/// tagQuantityResolutionID also has four words of its own that match none of its
		/// neighbours, so it too needs the full four-word comparison.
		/// </summary>
		public static int[] tagQuantityResolutionID = new int[]
		{
			-81621280,
			299039885,
			1610652340,
			-2089700600
		};

		public static int[] tagStorageMethodID = new int[]
		{
			-1265793631,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagValueTypeName = new int[]
		{
			-1265793635,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagHintGreekPrefixID = new int[]
		{
			-1265793634,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagHintPreferredUnitsID = new int[]
		{
			-1265793633,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagHintDefaultDisplayID = new int[]
		{
			-1265793632,
			298841589,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// Interval, with first word 659018817, and percentile, with 659018816, share a tail of
		/// their own. Interval is declared first but has the larger first word.
		/// </summary>
		public static int[] tagProbInterval = new int[]
		{
			659018817,
			298986448,
			1610629806,
			673593864
		};

		public static int[] tagProbPercentile = new int[]
		{
			659018816,
			298986448,
			1610629806,
			673593864
		};

		/// <summary>
		/// This shares its last three words with tagNominalFrequency and the Charact/Chan trigger
		/// tags further down, whose first words run 262215872–262215880. They form one family even
		/// though their declarations are spread through the file.
		/// </summary>
		public static int[] tagSeriesNominalQuantity = new int[]
		{
			262215880,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagEffective = new int[]
		{
			1660060035,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagTimeInstalled = new int[]
		{
			1031303045,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagTimeRemoved = new int[]
		{
			1031303046,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagUseCalibration = new int[]
		{
			1660060032,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagUseTransducer = new int[]
		{
			1660060033,
			298842564,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The settings array and the single-setting entry come from different families. The array
		/// uses second word 298842564 and first word 1660060034; the entry uses 298841966 and
		/// 1031303066. These two are not a plus-one pair the way the channel-definition pair above
		/// is.
		/// </summary>
		public static int[] tagChannelSettingsArray = new int[]
		{
			1660060034,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagNominalFrequency = new int[]
		{
			262215875,
			299027274,
			637406131,
			1612159691
		};

		/// <summary>
		/// This has four words of its own, -1624936736, 299073595, 1342189497, 1293888474, whose
		/// last two are shared only with ID_SERIES_VALUE_TYPE_AREA and the HighHigh/LowLow/DeadBand
		/// trigger tags below.
		/// </summary>
		public static int[] tagSettingPhysicalConnection = new int[]
		{
			-1624936736,
			299073595,
			1342189497,
			1293888474
		};

		public static int[] tagOneChannelSetting = new int[]
		{
			1031303066,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagChannelDefnIdx = new int[]
		{
			-1265793649,
			298841589,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The trigger and calibration tags with second word 298842564 use first words 1660060032
		/// to 1660060050. tagTriggerTypeID is 1660060036, and tagTriggerLow at 1660060037 comes
		/// before tagTriggerHigh at 1660060038 in value, though High is declared first.
		/// </summary>
		public static int[] tagTriggerTypeID = new int[]
		{
			1660060036,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagFullScale = new int[]
		{
			1031303047,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagNoiseFloor = new int[]
		{
			1031303049,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagTriggerShapeParam = new int[]
		{
			1660060040,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagXDTransformerTypeID = new int[]
		{
			1660060041,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagXDSystemSideRatio = new int[]
		{
			1660060042,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagXDMonitorSideRatio = new int[]
		{
			1660060043,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagXDFrequencyResponse = new int[]
		{
			1660060044,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagCalTimeSkew = new int[]
		{
			1660060045,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagCalOffset = new int[]
		{
			1660060046,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagCalRatio = new int[]
		{
			1660060047,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagCalMustUseARCal = new int[]
		{
			1660060048,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagCalApplied = new int[]
		{
			1660060049,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagCalRecorded = new int[]
		{
			1660060050,
			298842564,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// HighHigh, LowLow and DeadBand use the tail 299106132, 1342204089, 1293888474 and first
		/// words 1527968816–1527968818, not the 298842564 family that TriggerHigh and TriggerLow
		/// use. Finding TriggerHigh does not mean HighHigh is close by in value.
		/// </summary>
		public static int[] tagTriggerHighHigh = new int[]
		{
			1527968817,
			299106132,
			1342204089,
			1293888474
		};

		public static int[] tagTriggerHigh = new int[]
		{
			1660060038,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagTriggerLow = new int[]
		{
			1660060037,
			298842564,
			-2147448419,
			-1552929081
		};

		public static int[] tagTriggerLowLow = new int[]
		{
			1527968816,
			299106132,
			1342204089,
			1293888474
		};

		public static int[] tagTriggerDeadBand = new int[]
		{
			1527968818,
			299106132,
			1342204089,
			1293888474
		};

		public static int[] tagTriggerRate = new int[]
		{
			1660060039,
			298842564,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The observation header tags take the consecutive first words 1031303050 to 1031303059 on
		/// second word 298841966, from ObservationName down to SeriesInstances, with the
		/// aggregation serial and disturbance category taken from other families.
		/// </summary>
		public static int[] tagObservationName = new int[]
		{
			1031303050,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagTimeCreate = new int[]
		{
			1031303051,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagTimeStart = new int[]
		{
			1031303052,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagTriggerMethodID = new int[]
		{
			1031303053,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagTimeTriggered = new int[]
		{
			1031303054,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagChannelTriggerIdx = new int[]
		{
			1031303055,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagObservationSerial = new int[]
		{
			1031303056,
			298841966,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The first word is -1988917727, from the tagBlank family. That places it among the
		/// file-level tags by value, while it is declared among the observation tags.
		/// </summary>
		public static int[] tagObservationAggregationSerial = new int[]
		{
			-1988917727,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagDisturbanceCategoryID = new int[]
		{
			-1265793641,
			298841589,
			-2147448419,
			-1552929081
		};

		public static int[] tagChannelInstances = new int[]
		{
			1031303057,
			298841966,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The disturbance-direction pair differs by one: direction is 262215872 and its quality is
		/// 262215873. A value read under one must not be checked against the other, because the
		/// words after the first are the same.
		/// </summary>
		public static int[] tagCharactDisturbDirection = new int[]
		{
			262215872,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagCharactDisturbDirectionQuality = new int[]
		{
			262215873,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagOneChannelInst = new int[]
		{
			1031303058,
			298841966,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// Duration (659018820), magnitude (659018819) and frequency (659018821) share the tail
		/// 298986448, 1610629806, 673593864 with the probability tags and tagChannelFrequency
		/// (659018818). They are declared out of value order.
		/// </summary>
		public static int[] tagCharactDuration = new int[]
		{
			659018820,
			298986448,
			1610629806,
			673593864
		};

		public static int[] tagSeriesInstances = new int[]
		{
			1031303059,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagCharactMagnitude = new int[]
		{
			659018819,
			298986448,
			1610629806,
			673593864
		};

		public static int[] tagCharactFrequency = new int[]
		{
			659018821,
			298986448,
			1610629806,
			673593864
		};

		public static int[] tagChanTriggerModuleInfo = new int[]
		{
			262215879,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagChanTriggerModuleName = new int[]
		{
			262215878,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagCrossTriggerDeviceName = new int[]
		{
			262215877,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagCrossTriggerChanIdx = new int[]
		{
			262215876,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagChanTriggerTypeID = new int[]
		{
			262215874,
			299027274,
			637406131,
			1612159691
		};

		public static int[] tagChannelFrequency = new int[]
		{
			659018818,
			298986448,
			1610629806,
			673593864
		};

		/// <summary>
		/// All four words are distinct from every other tag here, so the group-ID element can be
		/// recognized only by comparing the whole array.
		/// </summary>
		public static int[] tagChannelGroupID = new int[]
		{
			-116530664,
			1290921595,
			565220770,
			1734857890
		};

		/// <summary>
		/// The series-instance tags use first words 1031303060–1031303065 with second word
		/// 298841966. tagSeriesShareChannelIdx and tagSeriesShareSeriesIdx, declared between them,
		/// use the -1988917729/-1988917728 pair from the tagBlank family.
		/// </summary>
		public static int[] tagOneSeriesInstance = new int[]
		{
			1031303060,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagSeriesBaseQuantity = new int[]
		{
			1031303061,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagSeriesScale = new int[]
		{
			1031303062,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagSeriesOffset = new int[]
		{
			1031303063,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] tagSeriesShareChannelIdx = new int[]
		{
			-1988917729,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagSeriesShareSeriesIdx = new int[]
		{
			-1988917728,
			298840515,
			-2147448419,
			-1552929081
		};

		public static int[] tagSeriesValues = new int[]
		{
			1031303065,
			298841966,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The five data-source type values take the consecutive first words -424339664 to
		/// -424339660 on second word 298841927. The same family goes on through the vendor,
		/// equipment and instrument-type IDs below, so the family alone does not say which group a
		/// value is in.
		/// </summary>
		public static int[] ID_DS_TYPE_MEASURE = new int[]
		{
			-424339664,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DS_TYPE_MANUAL = new int[]
		{
			-424339663,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DS_TYPE_SIMULATE = new int[]
		{
			-424339662,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DS_TYPE_BENCHMARK = new int[]
		{
			-424339661,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DS_TYPE_DEBUG = new int[]
		{
			-424339660,
			298841927,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// SATEC and WPT are declared first but use their own tail, 299073499, 1073756571,
		/// 674049029, which the WPT 5530/5540 equipment IDs also use. The list of vendors is
		/// therefore not one run of consecutive values.
		/// </summary>
		public static int[] ID_VENDOR_SATEC = new int[]
		{
			-489009023,
			299073499,
			1073756571,
			674049029
		};

		public static int[] ID_VENDOR_WPT = new int[]
		{
			-489009022,
			299073499,
			1073756571,
			674049029
		};

		/// <summary>
		/// Vendors NONE through TELOG count upward from -424339711 to -424339690, one per field in
		/// declaration order. Adding a vendor here does not make its value fit into this run.
		/// </summary>
		public static int[] ID_VENDOR_NONE = new int[]
		{
			-424339711,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_BMI = new int[]
		{
			-424339710,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_BPA = new int[]
		{
			-424339709,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_CESI = new int[]
		{
			-424339708,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_COOPER = new int[]
		{
			-424339707,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_DCG = new int[]
		{
			-424339706,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_DRANETZ = new int[]
		{
			-424339705,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_EDF = new int[]
		{
			-424339704,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_EPRI = new int[]
		{
			-424339703,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_ELECTROTEK = new int[]
		{
			-424339702,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_FLUKE = new int[]
		{
			-424339701,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_HYDROQUEBEC = new int[]
		{
			-424339700,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_IEEE = new int[]
		{
			-424339699,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_KREISSJOHNSON = new int[]
		{
			-424339698,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_METROSONIC = new int[]
		{
			-424339697,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_PML = new int[]
		{
			-424339696,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_PSI = new int[]
		{
			-424339695,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_PTI = new int[]
		{
			-424339694,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_PUBLICDOMAIN = new int[]
		{
			-424339693,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_RPM = new int[]
		{
			-424339692,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_SQUAREDPOWERLOGIC = new int[]
		{
			-424339691,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_VENDOR_TELOG = new int[]
		{
			-424339690,
			298841927,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The last word here is 21587, a small positive number; PMI, TRINERGI, GE and many
		/// equipment and QC IDs below share it. A small last word does not mark a placeholder. The
		/// full four words are the identifier.
		/// </summary>
		public static int[] ID_VENDOR_PMI = new int[]
		{
			1620758208,
			299145533,
			1162130340,
			21587
		};

		public static int[] ID_VENDOR_METONE = new int[]
		{
			-1246373279,
			299164385,
			-536815230,
			-1801424232
		};

		public static int[] ID_VENDOR_TRINERGI = new int[]
		{
			265659304,
			299030330,
			1162100396,
			21587
		};

		public static int[] ID_VENDOR_GE = new int[]
		{
			1375911168,
			299181148,
			1162130340,
			21587
		};

		public static int[] ID_VENDOR_LEM = new int[]
		{
			-2134595806,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_VENDOR_ACTL = new int[]
		{
			-2134595743,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_VENDOR_ADVANTECH = new int[]
		{
			1695520911,
			1203255180,
			-875762246,
			-677735105
		};

		public static int[] ID_VENDOR_ELCOM = new int[]
		{
			-135664784,
			299265821,
			536916892,
			994382048
		};

		/// <summary>
		/// This is one above ID_VENDOR_WPT in the first word, -489009021 against -489009022, with
		/// the same last three words. An equipment ID and a vendor ID can differ by one, so
		/// matching code needs to know which group it is looking in.
		/// </summary>
		public static int[] ID_EQUIP_WPT_5530 = new int[]
		{
			-489009021,
			299073499,
			1073756571,
			674049029
		};

		public static int[] ID_EQUIP_WPT_5540 = new int[]
		{
			-489009020,
			299073499,
			1073756571,
			674049029
		};

		public static int[] ID_EQUIP_BMI_3100 = new int[]
		{
			-239057024,
			299061499,
			1162100396,
			21587
		};

		public static int[] ID_EQUIP_BMI_7100 = new int[]
		{
			-424339689,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_BMI_8010 = new int[]
		{
			-424339688,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_BMI_8020 = new int[]
		{
			-424339687,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_BMI_9010 = new int[]
		{
			-424339686,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_COOPER_VHARM = new int[]
		{
			-424339685,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_COOPER_VFLICKER = new int[]
		{
			-424339684,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_DCG_EMTP = new int[]
		{
			-424339683,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_DRANETZ_656 = new int[]
		{
			-424339682,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_DRANETZ_658 = new int[]
		{
			-424339681,
			298841927,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// TESTPROGRAM is -424339679 and is declared before DRANETZ_8000 at -424339680, so the
		/// order here does not follow the values.
		/// </summary>
		public static int[] ID_EQUIP_ETK_TESTPROGRAM = new int[]
		{
			-424339679,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_DRANETZ_8000 = new int[]
		{
			-424339680,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_ETK_PQDIFEDITOR = new int[]
		{
			-424339678,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_ETK_PASS = new int[]
		{
			-424339677,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_ETK_SUPERHARM = new int[]
		{
			-424339676,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_ETK_SUPERTRAN = new int[]
		{
			-424339675,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_ETK_TOP = new int[]
		{
			-424339674,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_ETK_PQVIEW = new int[]
		{
			-424339673,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_ETK_HARMONI = new int[]
		{
			-424339672,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_FLUKE_CUR = new int[]
		{
			-424339671,
			298841927,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// IEEE_COMTRADE is -424339669 and is declared ahead of FLUKE_F41 at -424339670, which is
		/// the same swap of order against value.
		/// </summary>
		public static int[] ID_EQUIP_IEEE_COMTRADE = new int[]
		{
			-424339669,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_FLUKE_F41 = new int[]
		{
			-424339670,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_PUBLIC_ATP = new int[]
		{
			-424339668,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_METROSONIC_M1 = new int[]
		{
			-424339667,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_SQD_SMS = new int[]
		{
			-424339666,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_TELOG_M1 = new int[]
		{
			-424339665,
			298841927,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The seven PML equipment IDs count from 139929296 to 139929302 on their own tail,
		/// 298851776, -2147448419, -1552929081.
		/// </summary>
		public static int[] ID_EQUIP_PML_3710 = new int[]
		{
			139929296,
			298851776,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_PML_3720 = new int[]
		{
			139929297,
			298851776,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_PML_3800 = new int[]
		{
			139929298,
			298851776,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_PML_7300 = new int[]
		{
			139929299,
			298851776,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_PML_7700 = new int[]
		{
			139929300,
			298851776,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_PML_VIP = new int[]
		{
			139929301,
			298851776,
			-2147448419,
			-1552929081
		};

		public static int[] ID_EQUIP_PML_LOGSERVER = new int[]
		{
			139929302,
			298851776,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// This is one above ID_VENDOR_METONE in the first word, -1246373278 against -1246373279,
		/// and shares its last three words with ID_EQUIP_ETK_DSS and the ID_QC_DAXIS* family.
		/// </summary>
		public static int[] ID_EQUIP_METONE_ELT15 = new int[]
		{
			-1246373278,
			299164385,
			-536815230,
			-1801424232
		};

		public static int[] ID_EQUIP_PMI_SCANNER = new int[]
		{
			1620758209,
			299145533,
			1162130340,
			21587
		};

		/// <summary>
		/// Every Advantech ADAM equipment ID here has four words unrelated to its neighbours;
		/// ADAM4017, 4018, 4018M and 4052 share no word. Each one can be found only by comparing
		/// the whole array.
		/// </summary>
		public static int[] ID_EQUIP_ADVANTECH_ADAM4017 = new int[]
		{
			-1833461893,
			1197870082,
			937283477,
			397717148
		};

		public static int[] ID_EQUIP_ETK_DSS = new int[]
		{
			-750273946,
			299164492,
			-536815230,
			-1801424232
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM4018 = new int[]
		{
			805836062,
			1141187351,
			-1276666203,
			-1452865870
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM4018M = new int[]
		{
			974845959,
			1173885767,
			-2114688362,
			-1910460730
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM4052 = new int[]
		{
			-1950727829,
			1175889900,
			-27684981,
			1026705879
		};

		public static int[] ID_EQUIP_BMI_8800 = new int[]
		{
			-411231615,
			299176501,
			268472483,
			-867265884
		};

		public static int[] ID_EQUIP_TRINERGI_PQM = new int[]
		{
			265659306,
			299030330,
			1162100396,
			21587
		};

		public static int[] ID_EQUIP_MEDCAL = new int[]
		{
			-205545311,
			299035527,
			1162100396,
			21587
		};

		/// <summary>
		/// GE_KV is 1375911169 and GE_KV2 is 1375911171. No field in this class uses 1375911170
		/// with this tail, and ID_QC_TRANSFERFUNC at 1375911175 carries on the same family outside
		/// the equipment group.
		/// </summary>
		public static int[] ID_EQUIP_GE_KV = new int[]
		{
			1375911169,
			299181148,
			1162130340,
			21587
		};

		public static int[] ID_EQUIP_GE_KV2 = new int[]
		{
			1375911171,
			299181148,
			1162130340,
			21587
		};

		public static int[] ID_EQUIP_ACUMENTRICS_CONTROL = new int[]
		{
			1375911172,
			299181148,
			1162130340,
			21587
		};

		public static int[] ID_EQUIP_ETK_TEXTPQDIF = new int[]
		{
			1375911173,
			299181148,
			1162130340,
			21587
		};

		public static int[] ID_EQUIP_ETK_PQWEB = new int[]
		{
			1375911174,
			299181148,
			1162130340,
			21587
		};

		/// <summary>
		/// The QWAVE equipment IDs here use the LEM vendor tail, 299116566, 1073788042, 646801669.
		/// The LEM_QWAVE* fields further down, despite their similar names, have four unrelated
		/// words, so a product can match two different IDs under two different fields.
		/// </summary>
		public static int[] ID_EQUIP_QWAVE_POWER_DISTRIBUTION = new int[]
		{
			-2134595805,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_EQUIP_QWAVE_POWER_TRANSMISSION = new int[]
		{
			-2134595803,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_EQUIP_QWAVE_MICRO = new int[]
		{
			-2134595801,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_EQUIP_QWAVE_TWIN = new int[]
		{
			-2134595800,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_EQUIP_QWAVE_PREMIUM = new int[]
		{
			-2134595799,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_EQUIP_QWAVE_LIGHT = new int[]
		{
			-2134595798,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_EQUIP_QWAVE_NOMAD = new int[]
		{
			-2134595797,
			299116566,
			1073788042,
			646801669
		};

		/// <summary>
		/// EWON_4000 at -2134595742 sits next to ID_VENDOR_ACTL at -2134595743 in value.
		/// ID_EQUIP_LEM_EWON4000 below is a different array.
		/// </summary>
		public static int[] ID_EQUIP_EWON_4000 = new int[]
		{
			-2134595742,
			299116566,
			1073788042,
			646801669
		};

		public static int[] ID_EQUIP_QUALIMETRE = new int[]
		{
			-2134595740,
			299116566,
			1073788042,
			646801669
		};

		/// <summary>
		/// Each LEM equipment ID from here to LEM_EWON4000 has four words of its own, with no
		/// family shared between any two of them.
		/// </summary>
		public static int[] ID_EQUIP_LEM_ANALYST3Q = new int[]
		{
			-714617999,
			1106164928,
			-2060088178,
			1442206485
		};

		public static int[] ID_EQUIP_LEM_ANALYST1Q = new int[]
		{
			1199491899,
			1226150271,
			-1029269073,
			1686618522
		};

		public static int[] ID_EQUIP_LEM_ANALYST2050 = new int[]
		{
			-1736913749,
			1286383682,
			1198329749,
			-536913119
		};

		public static int[] ID_EQUIP_LEM_ANALYST2060 = new int[]
		{
			824471970,
			1226618246,
			97147525,
			545167941
		};

		public static int[] ID_EQUIP_LEM_MIDGET200 = new int[]
		{
			-2075527495,
			1084690676,
			868139937,
			578075022
		};

		public static int[] ID_EQUIP_LEM_MBX300 = new int[]
		{
			-732459679,
			1108926251,
			-245452377,
			-91898967
		};

		public static int[] ID_EQUIP_LEM_MBX800 = new int[]
		{
			471119226,
			1207679525,
			-446694776,
			1788791246
		};

		public static int[] ID_EQUIP_LEM_MBX601 = new int[]
		{
			524081787,
			1076899041,
			-723283805,
			-770353508
		};

		public static int[] ID_EQUIP_LEM_MBX602 = new int[]
		{
			1242920790,
			1115373898,
			1985295001,
			133682446
		};

		public static int[] ID_EQUIP_LEM_MBX603 = new int[]
		{
			-139171973,
			1169535607,
			-1285574998,
			-1867300461
		};

		public static int[] ID_EQUIP_LEM_MBX686 = new int[]
		{
			1073758822,
			1234282872,
			-842934626,
			-178581645
		};

		public static int[] ID_EQUIP_LEM_PERMA701 = new int[]
		{
			-1693581923,
			1100862697,
			-826208070,
			-1819291674
		};

		public static int[] ID_EQUIP_LEM_PERMA702 = new int[]
		{
			2136826540,
			1074765739,
			-202368331,
			-1430970476
		};

		public static int[] ID_EQUIP_LEM_PERMA705 = new int[]
		{
			-664802660,
			1173034197,
			970989443,
			-668268173
		};

		public static int[] ID_EQUIP_LEM_PERMA706 = new int[]
		{
			383171580,
			1290799962,
			-1555509375,
			1342135824
		};

		public static int[] ID_EQUIP_LEM_QWAVEMICRO = new int[]
		{
			-533197230,
			1134608901,
			-76090209,
			929003222
		};

		public static int[] ID_EQUIP_LEM_QWAVENOMAD = new int[]
		{
			375329885,
			1167167683,
			-1322018155,
			-1950362623
		};

		public static int[] ID_EQUIP_LEM_QWAVELIGHT = new int[]
		{
			1368968889,
			1134316366,
			-1943945055,
			-1670759018
		};

		public static int[] ID_EQUIP_LEM_QWAVETWIN = new int[]
		{
			1738811949,
			1109571633,
			-36348288,
			1178263019
		};

		public static int[] ID_EQUIP_LEM_QWAVEPOWER_DISTRIBUTION = new int[]
		{
			604094280,
			1189911986,
			-312615252,
			1323640286
		};

		public static int[] ID_EQUIP_LEM_QWAVEPREMIUM = new int[]
		{
			1801493033,
			1293699684,
			-271916122,
			-1604912492
		};

		public static int[] ID_EQUIP_LEM_QWAVEPOWER_TRANSPORT = new int[]
		{
			-733860117,
			1269412301,
			341690535,
			403043357
		};

		public static int[] ID_EQUIP_LEM_TOPASLT = new int[]
		{
			-1673115590,
			1298551838,
			1140396188,
			-1976238933
		};

		public static int[] ID_EQUIP_LEM_TOPAS1000 = new int[]
		{
			1167820308,
			1224435492,
			1240585397,
			-178123539
		};

		public static int[] ID_EQUIP_LEM_TOPAS1019 = new int[]
		{
			2064728203,
			1081908524,
			1149871492,
			-119793662
		};

		public static int[] ID_EQUIP_LEM_TOPAS1020 = new int[]
		{
			-773916803,
			1213110543,
			-1829280095,
			1269198865
		};

		public static int[] ID_EQUIP_LEM_TOPAS1040 = new int[]
		{
			-741597726,
			1265528427,
			-703557459,
			-1567662248
		};

		public static int[] ID_EQUIP_LEM_BEN5000 = new int[]
		{
			-1492241743,
			1162030874,
			-1535605594,
			-1154171211
		};

		public static int[] ID_EQUIP_LEM_BEN6000 = new int[]
		{
			94683573,
			1206281857,
			-1584569185,
			854383397
		};

		public static int[] ID_EQUIP_LEM_EWAVE = new int[]
		{
			-462847531,
			1210216589,
			-1224889705,
			-231064585
		};

		public static int[] ID_EQUIP_LEM_EWON4000 = new int[]
		{
			-725579428,
			1233255752,
			1889434777,
			117116632
		};

		/// <summary>
		/// The WPT 5510–5590 IDs below also have four words each and share nothing with the WPT
		/// vendor tail used by WPT_5530 and WPT_5540 above, even though the names match.
		/// </summary>
		public static int[] ID_EQUIP_WPT_5510 = new int[]
		{
			1965584862,
			1296303491,
			-87707991,
			-1404829220
		};

		public static int[] ID_EQUIP_WPT_5520 = new int[]
		{
			192074377,
			1085830725,
			-826052972,
			936188751
		};

		public static int[] ID_EQUIP_WPT_5530T = new int[]
		{
			-1886852450,
			1164513287,
			1869957035,
			-316462551
		};

		public static int[] ID_EQUIP_WPT_5560 = new int[]
		{
			1608106239,
			1102398514,
			848993946,
			99626170
		};

		public static int[] ID_EQUIP_WPT_5590 = new int[]
		{
			677500362,
			1246831532,
			-1924554587,
			-584704602
		};

		public static int[] ID_EQUIP_ETK_NODECENTER = new int[]
		{
			-986807200,
			1327126708,
			-899061372,
			-241176769
		};

		/// <summary>
		/// DRANVIEW uses the tail ending 1162130340, 21587 rather than the WPT vendor tail, so it
		/// is not found by scanning the WPT family.
		/// </summary>
		public static int[] ID_EQUIP_WPT_DRANVIEW = new int[]
		{
			148470433,
			299243289,
			1162130340,
			21587
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM5017 = new int[]
		{
			793126460,
			1192727212,
			396757130,
			301396861
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM5018 = new int[]
		{
			-869453241,
			1303838309,
			173016706,
			-1306847965
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM5080 = new int[]
		{
			1815590460,
			1267066736,
			960967357,
			1184426966
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM5052 = new int[]
		{
			-383377922,
			1206074692,
			154875564,
			-628315521
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM4050 = new int[]
		{
			-1844312467,
			1199499877,
			-1595632193,
			-836408058
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM4053 = new int[]
		{
			-601245633,
			1291042494,
			-603915341,
			-647142813
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM4080 = new int[]
		{
			1694253766,
			1177762960,
			1613553561,
			1917526360
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM5050 = new int[]
		{
			-917462301,
			1141668405,
			-161259386,
			421893905
		};

		public static int[] ID_EQUIP_ADVANTECH_ADAM5051 = new int[]
		{
			-923196620,
			1213638299,
			619467698,
			-700984975
		};

		/// <summary>
		/// BK550's first word is -197653920 and ID_VENDOR_ELCOM's is -135664784, on the same last
		/// three words. Those first words differ by far more than one.
		/// </summary>
		public static int[] ID_EQUIP_ELCOM_BK550 = new int[]
		{
			-197653920,
			299265821,
			536916892,
			994382048
		};

		/// <summary>
		/// The instrument types SCOPE, FR, PQM and VR continue the -424339659 to -424339656 run. SA
		/// switches to second word 298841941, one step from tagQuantityMeasuredID.
		/// </summary>
		public static int[] ID_INSTR_TYPE_SCOPE = new int[]
		{
			-424339659,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_INSTR_TYPE_FR = new int[]
		{
			-424339658,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_INSTR_TYPE_PQM = new int[]
		{
			-424339657,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_INSTR_TYPE_VR = new int[]
		{
			-424339656,
			298841927,
			-2147448419,
			-1552929081
		};

		public static int[] ID_INSTR_TYPE_SA = new int[]
		{
			-963581839,
			298841941,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The quantity-type IDs use second word 298841939 and first words from 1744220032 upward.
		/// VALUELOG is 1744220034 but PHASOR, declared after it, is 1744220033, and no field here
		/// uses 1744220036 or 1744220038.
		/// </summary>
		public static int[] ID_QT_WAVEFORM = new int[]
		{
			1744220032,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_VALUELOG = new int[]
		{
			1744220034,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_PHASOR = new int[]
		{
			1744220033,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_RESPONSE = new int[]
		{
			1744220037,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_FLASH = new int[]
		{
			1744220035,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_HISTOGRAM = new int[]
		{
			1744220039,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_HISTOGRAM3D = new int[]
		{
			1744220040,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_CPF = new int[]
		{
			1744220041,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_XY = new int[]
		{
			1744220042,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_MAGDUR = new int[]
		{
			1744220043,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_XYZ = new int[]
		{
			1744220044,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_MAGDURTIME = new int[]
		{
			1744220045,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_QT_MAGDURCOUNT = new int[]
		{
			1744220046,
			298841939,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The disturbance categories continue the ID_QT_* family from 1744220047. The tail alone
		/// cannot tell a quantity type from a disturbance category.
		/// </summary>
		public static int[] ID_DISTURB_1159_NONE = new int[]
		{
			1744220047,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DISTURB_1159_TRANSIENT = new int[]
		{
			1744220048,
			298841939,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The subcategories switch to the tail 299007709, 1610615475, -1814984297 and start at
		/// -581505184. NANO is -581505183 and MICRO is -581505181, and no field here uses
		/// -581505182.
		/// </summary>
		public static int[] ID_DISTURB_1159_TRANSIENT_IMPULSIVE = new int[]
		{
			-581505184,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_TRANSIENT_IMPULSIVE_NANO = new int[]
		{
			-581505183,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_TRANSIENT_IMPULSIVE_MICRO = new int[]
		{
			-581505181,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_TRANSIENT_IMPULSIVE_MILLI = new int[]
		{
			-581505180,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_TRANSIENT_OSCILLATORY = new int[]
		{
			-581505179,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_TRANSIENT_OSCILLATORY_LOWFREQ = new int[]
		{
			-581505178,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_TRANSIENT_OSCILLATORY_MEDFREQ = new int[]
		{
			-581505177,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_TRANSIENT_OSCILLATORY_HIGHFREQ = new int[]
		{
			-581505176,
			299007709,
			1610615475,
			-1814984297
		};

		/// <summary>
		/// SHORTDUR goes back to the ID_QT_* family at 1744220049, while its INSTANT, MOMENT and
		/// TEMP children below carry on the -5815051xx run. Parent and child categories come from
		/// different families.
		/// </summary>
		public static int[] ID_DISTURB_1159_SHORTDUR = new int[]
		{
			1744220049,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_INSTANT = new int[]
		{
			-581505175,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_INSTANT_SAG = new int[]
		{
			-581505174,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_INSTANT_SWELL = new int[]
		{
			-581505173,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_MOMENT = new int[]
		{
			-581505172,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_MOMENT_INTERRUPT = new int[]
		{
			-581505171,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_MOMENT_SAG = new int[]
		{
			-581505170,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_MOMENT_SWELL = new int[]
		{
			-581505169,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_TEMP = new int[]
		{
			-581505168,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_TEMP_INTERRUPT = new int[]
		{
			-581505167,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_TEMP_SAG = new int[]
		{
			-581505166,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_SHORTDUR_TEMP_SWELL = new int[]
		{
			-581505165,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_LONGDUR = new int[]
		{
			1744220050,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DISTURB_1159_LONGDUR_INTERRUPT = new int[]
		{
			-581505164,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_LONGDUR_SAG = new int[]
		{
			-581505163,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_LONGDUR_SWELL = new int[]
		{
			-581505162,
			299007709,
			1610615475,
			-1814984297
		};

		/// <summary>
		/// IMBALANCE is -581505161 and POWERFREQVARIATION is -581505154. The values -581505157 to
		/// -581505155 are unused, and the WAVEDISTORT children use -581505160 to -581505158.
		/// </summary>
		public static int[] ID_DISTURB_1159_IMBALANCE = new int[]
		{
			-581505161,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_POWERFREQVARIATION = new int[]
		{
			-581505154,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_VOLTAGEFLUCTUATION = new int[]
		{
			1744220051,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DISTURB_1159_WAVEDISTORT = new int[]
		{
			1744220052,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DISTURB_1159_WAVEDISTORT_DCOFFSET = new int[]
		{
			-581505160,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_WAVEDISTORT_HARMONIC = new int[]
		{
			-581505159,
			299007709,
			1610615475,
			-1814984297
		};

		public static int[] ID_DISTURB_1159_WAVEDISTORT_INTERHARMONIC = new int[]
		{
			-581505158,
			299007709,
			1610615475,
			-1814984297
		};

		/// <summary>
		/// NOTCHING and NOISE go back to the 1744220053/1744220054 family even though their
		/// WAVEDISTORT siblings above use the -5815051xx run.
		/// </summary>
		public static int[] ID_DISTURB_1159_WAVEDISTORT_NOTCHING = new int[]
		{
			1744220053,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_DISTURB_1159_WAVEDISTORT_NOISE = new int[]
		{
			1744220054,
			298841939,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The series value types are spread over several families. VAL, MIN, MAX, AVG and INST use
		/// 1744220055–1744220059, while TIME uses -963581854 on second word 298841941.
		/// </summary>
		public static int[] ID_SERIES_VALUE_TYPE_VAL = new int[]
		{
			1744220055,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_TIME = new int[]
		{
			-963581854,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_MIN = new int[]
		{
			1744220056,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_MAX = new int[]
		{
			1744220057,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_AVG = new int[]
		{
			1744220058,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_INST = new int[]
		{
			1744220059,
			298841939,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// PHASEANGLE is 1031303069 on the 298841966 family, while its MIN, MAX and AVG variants
		/// use -596237504 to -596237502 on a tail of their own.
		/// </summary>
		public static int[] ID_SERIES_VALUE_TYPE_PHASEANGLE = new int[]
		{
			1031303069,
			298841966,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_PHASEANGLE_MIN = new int[]
		{
			-596237504,
			298990678,
			1610630318,
			673593864
		};

		public static int[] ID_SERIES_VALUE_TYPE_PHASEANGLE_MAX = new int[]
		{
			-596237503,
			298990678,
			1610630318,
			673593864
		};

		public static int[] ID_SERIES_VALUE_TYPE_PHASEANGLE_AVG = new int[]
		{
			-596237502,
			298990678,
			1610630318,
			673593864
		};

		public static int[] ID_SERIES_VALUE_TYPE_AREA = new int[]
		{
			-947757856,
			299076302,
			1342189497,
			1293888474
		};

		public static int[] ID_SERIES_VALUE_TYPE_LATITUDE = new int[]
		{
			-963581852,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_DURATION = new int[]
		{
			-963581853,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_LONGITUDE = new int[]
		{
			-963581851,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_POLARITY = new int[]
		{
			-963581850,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_ELLIPSE = new int[]
		{
			-963581849,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_BINID = new int[]
		{
			-963581847,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_BINHIGH = new int[]
		{
			-963581846,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_BINLOW = new int[]
		{
			-963581845,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_XBINHIGH = new int[]
		{
			-963581844,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_XBINLOW = new int[]
		{
			-963581843,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_YBINHIGH = new int[]
		{
			-963581842,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_YBINLOW = new int[]
		{
			-963581841,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_COUNT = new int[]
		{
			-963581840,
			298841941,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// TRANSITION, PROB, INTERVAL and STATUS each bring a different tail. STATUS at -1205117822
		/// is next to ID_QC_P_HARMONIC_UNSIGNED at -1205117823 and ID_QC_STATUS at -1205117821.
		/// </summary>
		public static int[] ID_SERIES_VALUE_TYPE_TRANSITION = new int[]
		{
			1399439968,
			299025223,
			268451730,
			-1316738229
		};

		public static int[] ID_SERIES_VALUE_TYPE_PROB = new int[]
		{
			1734593649,
			299112406,
			536878239,
			599253112
		};

		public static int[] ID_SERIES_VALUE_TYPE_INTERVAL = new int[]
		{
			1927817792,
			299185004,
			1162130340,
			21587
		};

		public static int[] ID_SERIES_VALUE_TYPE_STATUS = new int[]
		{
			-1205117822,
			299193799,
			1162130340,
			21587
		};

		/// <summary>
		/// P1 to P90 take 1744220060–1744220063, then P95 and P99 switch to -963581856 and
		/// -963581855 on second word 298841941. The percentiles are not one run.
		/// </summary>
		public static int[] ID_SERIES_VALUE_TYPE_P1 = new int[]
		{
			1744220060,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_P5 = new int[]
		{
			1744220061,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_P10 = new int[]
		{
			1744220062,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_P90 = new int[]
		{
			1744220063,
			298841939,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_P95 = new int[]
		{
			-963581856,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_P99 = new int[]
		{
			-963581855,
			298841941,
			-2147448419,
			-1552929081
		};

		public static int[] ID_SERIES_VALUE_TYPE_FREQUENCY = new int[]
		{
			-963581848,
			298841941,
			-2147448419,
			-1552929081
		};

		/// <summary>
		/// The QC IDs on this tail are not in value order. NONE is -1498211617 and INSTANTANEOUS is
		/// -1498211619, and the family covers roughly -1498211632 (ARITH_SUM) to -1498211604
		/// (TOTAL_THD), with the fields declared in no value order.
		/// </summary>
		public static int[] ID_QC_NONE = new int[]
		{
			-1498211617,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_INSTANTANEOUS = new int[]
		{
			-1498211619,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_SPECTRA = new int[]
		{
			-1498211607,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_PEAK = new int[]
		{
			-1498211614,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_RMS = new int[]
		{
			-1498211611,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_HRMS = new int[]
		{
			-1498211620,
			298955857,
			1610618798,
			673593864
		};

		/// <summary>
		/// FREQUENCY uses the demand family's tail, 299016181, 1610615731, -2089700600, with first
		/// word 133130415. The demand IDs below use 133130400 to 133130414 from the same family.
		/// </summary>
		public static int[] ID_QC_FREQUENCY = new int[]
		{
			133130415,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_TOTAL_THD = new int[]
		{
			-1498211604,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_EVEN_THD = new int[]
		{
			-1498211628,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_ODD_THD = new int[]
		{
			-1498211616,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_CREST_FACTOR = new int[]
		{
			-1498211630,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_FORM_FACTOR = new int[]
		{
			-1498211621,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_ARITH_SUM = new int[]
		{
			-1498211632,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_S0S1 = new int[]
		{
			-1498211609,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_S2S1 = new int[]
		{
			-1498211608,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_SPOS = new int[]
		{
			-1498211606,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_SNEG = new int[]
		{
			-686142575,
			299121810,
			536882335,
			599253112
		};

		public static int[] ID_QC_SZERO = new int[]
		{
			-686142574,
			299121810,
			536882335,
			599253112
		};

		public static int[] ID_QC_AVG_IMBAL = new int[]
		{
			-1498211631,
			298955857,
			1610618798,
			673593864
		};

		/// <summary>
		/// The RMS variants of THD, TID and IHRMS use -204335392 to -204335386. TIF_RMS at
		/// -204335386 is declared much further down, and TDD at -204335385 further still.
		/// </summary>
		public static int[] ID_QC_TOTAL_THD_RMS = new int[]
		{
			-204335392,
			299182757,
			1162130340,
			21587
		};

		public static int[] ID_QC_ODD_THD_RMS = new int[]
		{
			-204335391,
			299182757,
			1162130340,
			21587
		};

		public static int[] ID_QC_EVEN_THD_RMS = new int[]
		{
			-204335390,
			299182757,
			1162130340,
			21587
		};

		public static int[] ID_QC_TID = new int[]
		{
			-204335389,
			299182757,
			1162130340,
			21587
		};

		public static int[] ID_QC_TID_RMS = new int[]
		{
			-204335388,
			299182757,
			1162130340,
			21587
		};

		public static int[] ID_QC_IHRMS = new int[]
		{
			-204335387,
			299182757,
			1162130340,
			21587
		};

		/// <summary>
		/// The harmonic-group and interharmonic-group spectra IDs have four unrelated words each
		/// and share nothing with ID_QC_SPECTRA at -1498211607.
		/// </summary>
		public static int[] ID_QC_SPECTRA_HGROUP = new int[]
		{
			1404988328,
			1163593609,
			316315034,
			-1478655098
		};

		public static int[] ID_QC_SPECTRA_IGROUP = new int[]
		{
			1582424070,
			1281268885,
			-1468231801,
			237636988
		};

		public static int[] ID_QC_TIF = new int[]
		{
			-1498211605,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_FLKR_MAG_AVG = new int[]
		{
			-1498211626,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_FLKR_MAX_DVV = new int[]
		{
			-1498211624,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_FLKR_FREQ_MAX = new int[]
		{
			-1498211627,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_FLKR_MAG_MAX = new int[]
		{
			-1498211625,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_FLKR_WGT_AVG = new int[]
		{
			-1498211622,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_FLKR_SPECTRUM = new int[]
		{
			-1498211623,
			298955857,
			1610618798,
			673593864
		};

		/// <summary>
		/// PST is 1364980512 and PLT is 1364980513 on the tail ending 21587. The sliding PLT and
		/// the PI* flicker IDs that follow have four unrelated words each.
		/// </summary>
		public static int[] ID_QC_FLKR_PST = new int[]
		{
			1364980512,
			299135434,
			1162130340,
			21587
		};

		public static int[] ID_QC_FLKR_PLT = new int[]
		{
			1364980513,
			299135434,
			1162130340,
			21587
		};

		public static int[] ID_QC_TIF_RMS = new int[]
		{
			-204335386,
			299182757,
			1162130340,
			21587
		};

		/// <summary>
		/// The third word here is 801460, a small positive value that still belongs to the
		/// identifier. Only the whole four-word array identifies this value.
		/// </summary>
		public static int[] ID_QC_FLKR_PLTSLIDE = new int[]
		{
			576187397,
			1191773930,
			801460,
			1247104339
		};

		public static int[] ID_QC_FLKR_PILPF = new int[]
		{
			1298743020,
			1160863005,
			997800601,
			1036408403
		};

		public static int[] ID_QC_FLKR_PIMAX = new int[]
		{
			309192220,
			1293313681,
			1212604303,
			-1807300053
		};

		public static int[] ID_QC_FLKR_PIROOT = new int[]
		{
			-530205151,
			1167654875,
			156053651,
			-1232586443
		};

		public static int[] ID_QC_FLKR_PIROOTLPF = new int[]
		{
			2098328195,
			1314397415,
			75100298,
			-1481075833
		};

		public static int[] ID_QC_IT = new int[]
		{
			-1498211618,
			298955857,
			1610618798,
			673593864
		};

		/// <summary>
		/// RMS_DEMAND is 133130400, the lowest first word of the demand family. P, Q, S, DF and PF
		/// demand follow at 133130401–133130405.
		/// </summary>
		public static int[] ID_QC_RMS_DEMAND = new int[]
		{
			133130400,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_ANSI_TDF = new int[]
		{
			-2021209584,
			299077907,
			1342189753,
			1293888474
		};

		public static int[] ID_QC_K_FACTOR = new int[]
		{
			-2021209583,
			299077907,
			1342189753,
			1293888474
		};

		public static int[] ID_QC_TDD = new int[]
		{
			-204335385,
			299182757,
			1162130340,
			21587
		};

		public static int[] ID_QC_RMS_PEAK_DEMAND = new int[]
		{
			1927817796,
			299185004,
			1162130340,
			21587
		};

		/// <summary>
		/// P, Q, S, PF and DF go back to the -14982116xx family: P is -1498211615, Q -1498211612, S
		/// -1498211610, PF -1498211613 and DF -1498211629, so declaration order says nothing about
		/// value.
		/// </summary>
		public static int[] ID_QC_P = new int[]
		{
			-1498211615,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_Q = new int[]
		{
			-1498211612,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_S = new int[]
		{
			-1498211610,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_PF = new int[]
		{
			-1498211613,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_DF = new int[]
		{
			-1498211629,
			298955857,
			1610618798,
			673593864
		};

		public static int[] ID_QC_P_DEMAND = new int[]
		{
			133130401,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_Q_DEMAND = new int[]
		{
			133130402,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_S_DEMAND = new int[]
		{
			133130403,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_DF_DEMAND = new int[]
		{
			133130404,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_PF_DEMAND = new int[]
		{
			133130405,
			299016181,
			1610615731,
			-2089700600
		};

		/// <summary>
		/// The predicted and coincident demand IDs and the fundamental and vector values use first
		/// words 1731003136 upward on second word 298841966's neighbour tail 299137040. No field
		/// uses 1731003138 or 1731003148.
		/// </summary>
		public static int[] ID_QC_P_PRED_DEMAND = new int[]
		{
			1731003141,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_PRED_DEMAND = new int[]
		{
			1731003142,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_PRED_DEMAND = new int[]
		{
			1731003143,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_CO_Q_DEMAND = new int[]
		{
			1731003146,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_CO_S_DEMAND = new int[]
		{
			1731003147,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_CO_P_DEMAND = new int[]
		{
			1731003149,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_CO_S_DEMAND = new int[]
		{
			1731003150,
			299137040,
			1162130340,
			21587
		};

		/// <summary>
		/// The DF and PF coincident-with-S demand IDs are 133130413 and 133130414 on the older
		/// demand family, while the other coincident demand IDs around them use the 1731003xxx
		/// family.
		/// </summary>
		public static int[] ID_QC_DF_CO_S_DEMAND = new int[]
		{
			133130413,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_PF_CO_S_DEMAND = new int[]
		{
			133130414,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_PF_CO_P_DEMAND = new int[]
		{
			1731003144,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_PF_CO_Q_DEMAND = new int[]
		{
			1731003145,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_ANGLE_FUND = new int[]
		{
			1731003151,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_FUND = new int[]
		{
			1731003152,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_PF_VECTOR = new int[]
		{
			1731003153,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_DF_VECTOR = new int[]
		{
			1731003154,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_VECTOR = new int[]
		{
			1731003156,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_VECTOR_FUND = new int[]
		{
			1731003157,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_FUND = new int[]
		{
			1731003158,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_CO_P_DEMAND = new int[]
		{
			1731003159,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_CO_Q_DEMAND = new int[]
		{
			1731003160,
			299137040,
			1162130340,
			21587
		};

		/// <summary>
		/// The arithmetic PF, DF and S IDs are 473561856 to 473561859 on a tail of their own,
		/// consecutive and in declaration order.
		/// </summary>
		public static int[] ID_QC_PF_ARITH = new int[]
		{
			473561856,
			299148970,
			1162130340,
			21587
		};

		public static int[] ID_QC_DF_ARITH = new int[]
		{
			473561857,
			299148970,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_ARITH = new int[]
		{
			473561858,
			299148970,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_ARITH_FUND = new int[]
		{
			473561859,
			299148970,
			1162130340,
			21587
		};

		/// <summary>
		/// The peak-demand IDs count down in declaration order: S is 1927817795, Q 1927817794 and P
		/// 1927817793, with ID_QC_RMS_PEAK_DEMAND at 1927817796 declared earlier.
		/// </summary>
		public static int[] ID_QC_S_PEAK_DEMAND = new int[]
		{
			1927817795,
			299185004,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_PEAK_DEMAND = new int[]
		{
			1927817794,
			299185004,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_PEAK_DEMAND = new int[]
		{
			1927817793,
			299185004,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_HARMONIC = new int[]
		{
			-1205117824,
			299193799,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_HARMONIC_UNSIGNED = new int[]
		{
			-1205117823,
			299193799,
			1162130340,
			21587
		};

		/// <summary>
		/// P_FUND has four unrelated words and shares no tail with the other P_* IDs around it.
		/// </summary>
		public static int[] ID_QC_P_FUND = new int[]
		{
			484287605,
			1121459899,
			466651008,
			-1745200117
		};

		/// <summary>
		/// The integrated P and Q IDs go back and forth between families. P_INTG_POS is 133130407,
		/// while P_INTG_POS_FUND is 1731003136 on the other family.
		/// </summary>
		public static int[] ID_QC_P_INTG = new int[]
		{
			133130406,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_P_INTG_POS = new int[]
		{
			133130407,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_P_INTG_POS_FUND = new int[]
		{
			1731003136,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_INTG_NEG = new int[]
		{
			133130408,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_P_INTG_NEG_FUND = new int[]
		{
			1731003137,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_INTG = new int[]
		{
			133130409,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_Q_INTG_POS = new int[]
		{
			133130410,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_Q_INTG_POS_FUND = new int[]
		{
			1731003139,
			299137040,
			1162130340,
			21587
		};

		/// <summary>
		/// Q_INTG_NEG_FUND, at 1731003140, is declared before Q_INTG_NEG at 133130411. The two come
		/// from different families, so do not expect a NEG and NEG_FUND pair to be one apart.
		/// </summary>
		public static int[] ID_QC_Q_INTG_NEG_FUND = new int[]
		{
			1731003140,
			299137040,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_INTG_NEG = new int[]
		{
			133130411,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_S_INTG = new int[]
		{
			133130412,
			299016181,
			1610615731,
			-2089700600
		};

		public static int[] ID_QC_S_INTG_FUND = new int[]
		{
			1731003155,
			299137040,
			1162130340,
			21587
		};

		/// <summary>
		/// The interval-integrated IDs take -258430560 to -258430549 in declaration order.
		/// Q_IVL_INTG_NEG_FUND (-258430552) comes before Q_IVL_INTG_NEG (-258430551), the same
		/// naming order as the plain Q_INTG pair.
		/// </summary>
		public static int[] ID_QC_P_IVL_INTG = new int[]
		{
			-258430560,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_IVL_INTG_POS = new int[]
		{
			-258430559,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_IVL_INTG_POS_FUND = new int[]
		{
			-258430558,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_IVL_INTG_NEG = new int[]
		{
			-258430557,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_P_IVL_INTG_NEG_FUND = new int[]
		{
			-258430556,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_IVL_INTG = new int[]
		{
			-258430555,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_IVL_INTG_POS = new int[]
		{
			-258430554,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_IVL_INTG_POS_FUND = new int[]
		{
			-258430553,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_IVL_INTG_NEG_FUND = new int[]
		{
			-258430552,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_Q_IVL_INTG_NEG = new int[]
		{
			-258430551,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_IVL_INTG = new int[]
		{
			-258430550,
			299187940,
			1162130340,
			21587
		};

		public static int[] ID_QC_S_IVL_INTG_FUND = new int[]
		{
			-258430549,
			299187940,
			1162130340,
			21587
		};

		/// <summary>
		/// DAXISFIELD is -750273947, one below ID_EQUIP_ETK_DSS at -750273946 with the same last
		/// three words. A QC ID and an equipment ID can differ by one.
		/// </summary>
		public static int[] ID_QC_DAXISFIELD = new int[]
		{
			-750273947,
			299164492,
			-536815230,
			-1801424232
		};

		public static int[] ID_QC_QAXIS = new int[]
		{
			-750273948,
			299164492,
			-536815230,
			-1801424232
		};

		public static int[] ID_QC_ROTATIONAL = new int[]
		{
			-750273950,
			299164492,
			-536815230,
			-1801424232
		};

		public static int[] ID_QC_DAXIS = new int[]
		{
			-750273949,
			299164492,
			-536815230,
			-1801424232
		};

		public static int[] ID_QC_LINEAR = new int[]
		{
			-750273951,
			299164492,
			-536815230,
			-1801424232
		};

		public static int[] ID_QC_TRANSFERFUNC = new int[]
		{
			1375911175,
			299181148,
			1162130340,
			21587
		};

		/// <summary>
		/// STATUS is -1205117821, one above ID_SERIES_VALUE_TYPE_STATUS at -1205117822 on the same
		/// tail. The two names mean different fields.
		/// </summary>
		public static int[] ID_QC_STATUS = new int[]
		{
			-1205117821,
			299193799,
			1162130340,
			21587
		};

		/// <summary>
		/// From here on each code is a plain int, and the string after it spells that field's own
		/// identifier. Different groups reuse the same numbers: ID_COMP_STYLE_NONE,
		/// ID_COMP_ALG_NONE and ID_PHASE_NONE are all 0, so a raw int does not show which group it
		/// came from.
		/// </summary>
		public static int ID_COMP_STYLE_NONE = 0;

		/// <summary>
		/// Each name_ string is exactly the identifier of the int field just above it. A table
		/// pairing value with name for one group gives text like "ID_COMP_STYLE_NONE" for 0, but
		/// only inside that group, because other groups also use 0.
		/// </summary>
		public static string name_ID_COMP_STYLE_NONE = "ID_COMP_STYLE_NONE";

		/// <summary>
		/// RECORDLEVEL is 2 and is declared before TOTALFILE, which is 1. Iterating the fields in
		/// declaration order gives 0, 2, 1, not a sorted sequence.
		/// </summary>
		public static int ID_COMP_STYLE_RECORDLEVEL = 2;

		public static string name_ID_COMP_STYLE_RECORDLEVEL = "ID_COMP_STYLE_RECORDLEVEL";

		public static int ID_COMP_STYLE_TOTALFILE = 1;

		public static string name_ID_COMP_STYLE_TOTALFILE = "ID_COMP_STYLE_TOTALFILE";

		public static int ID_COMP_ALG_NONE = 0;

		public static string name_ID_COMP_ALG_NONE = "ID_COMP_ALG_NONE";

		public static int ID_COMP_ALG_ZLIB = 1;

		public static string name_ID_COMP_ALG_ZLIB = "ID_COMP_ALG_ZLIB";

		/// <summary>
		/// The algorithm codes are 0, 1 and 64. PKZIPCL is not the next value after ZLIB, so code
		/// that checks for 0..1 or treats the value as a small index does not cover it.
		/// </summary>
		public static int ID_COMP_ALG_PKZIPCL = 64;

		public static string name_ID_COMP_ALG_PKZIPCL = "ID_COMP_ALG_PKZIPCL";

		/// <summary>
		/// The phase codes run 0 to 9, skip 10–12, run 13 to 34, skip 35 and end at 36 to 39. An
		/// array indexed by phase code needs at least 40 slots and has holes at 10, 11, 12 and 35.
		/// </summary>
		public static int ID_PHASE_NONE = 0;

		public static string name_ID_PHASE_NONE = "ID_PHASE_NONE";

		public static int ID_PHASE_AN = 1;

		public static string name_ID_PHASE_AN = "ID_PHASE_AN";

		public static int ID_PHASE_BN = 2;

		public static string name_ID_PHASE_BN = "ID_PHASE_BN";

		public static int ID_PHASE_CN = 3;

		public static string name_ID_PHASE_CN = "ID_PHASE_CN";

		public static int ID_PHASE_NG = 4;

		public static string name_ID_PHASE_NG = "ID_PHASE_NG";

		public static int ID_PHASE_AB = 5;

		public static string name_ID_PHASE_AB = "ID_PHASE_AB";

		public static int ID_PHASE_BC = 6;

		public static string name_ID_PHASE_BC = "ID_PHASE_BC";

		public static int ID_PHASE_CA = 7;

		public static string name_ID_PHASE_CA = "ID_PHASE_CA";

		public static int ID_PHASE_RES = 8;

		public static string name_ID_PHASE_RES = "ID_PHASE_RES";

		public static int ID_PHASE_NET = 9;

		public static string name_ID_PHASE_NET = "ID_PHASE_NET";

		public static int ID_PHASE_TOTAL = 13;

		public static string name_ID_PHASE_TOTAL = "ID_PHASE_TOTAL";

		public static int ID_PHASE_LN_AVE = 14;

		public static string name_ID_PHASE_LN_AVE = "ID_PHASE_LN_AVE";

		public static int ID_PHASE_LL_AVE = 15;

		public static string name_ID_PHASE_LL_AVE = "ID_PHASE_LL_AVE";

		public static int ID_PHASE_WORST = 16;

		public static string name_ID_PHASE_WORST = "ID_PHASE_WORST";

		public static int ID_PHASE_PLUS = 17;

		public static string name_ID_PHASE_PLUS = "ID_PHASE_PLUS";

		public static int ID_PHASE_MINUS = 18;

		public static string name_ID_PHASE_MINUS = "ID_PHASE_MINUS";

		/// <summary>
		/// GENERAL_N is N + 18: GENERAL_1 is 19, GENERAL_7 is 25 and GENERAL_16 is 34. The GENERAL
		/// block is contiguous, so a loop from 19 to 34 covers all sixteen.
		/// </summary>
		public static int ID_PHASE_GENERAL_1 = 19;

		public static string name_ID_PHASE_GENERAL_1 = "ID_PHASE_GENERAL_1";

		public static int ID_PHASE_GENERAL_2 = 20;

		public static string name_ID_PHASE_GENERAL_2 = "ID_PHASE_GENERAL_2";

		public static int ID_PHASE_GENERAL_3 = 21;

		public static string name_ID_PHASE_GENERAL_3 = "ID_PHASE_GENERAL_3";

		public static int ID_PHASE_GENERAL_4 = 22;

		public static string name_ID_PHASE_GENERAL_4 = "ID_PHASE_GENERAL_4";

		public static int ID_PHASE_GENERAL_5 = 23;

		public static string name_ID_PHASE_GENERAL_5 = "ID_PHASE_GENERAL_5";

		public static int ID_PHASE_GENERAL_6 = 24;

		public static string name_ID_PHASE_GENERAL_6 = "ID_PHASE_GENERAL_6";

		public static int ID_PHASE_GENERAL_7 = 25;

		public static string name_ID_PHASE_GENERAL_7 = "ID_PHASE_GENERAL_7";

		public static int ID_PHASE_GENERAL_8 = 26;

		public static string name_ID_PHASE_GENERAL_8 = "ID_PHASE_GENERAL_8";

		public static int ID_PHASE_GENERAL_9 = 27;

		public static string name_ID_PHASE_GENERAL_9 = "ID_PHASE_GENERAL_9";

		public static int ID_PHASE_GENERAL_10 = 28;

		public static string name_ID_PHASE_GENERAL_10 = "ID_PHASE_GENERAL_10";

		public static int ID_PHASE_GENERAL_11 = 29;

		public static string name_ID_PHASE_GENERAL_11 = "ID_PHASE_GENERAL_11";

		public static int ID_PHASE_GENERAL_12 = 30;

		public static string name_ID_PHASE_GENERAL_12 = "ID_PHASE_GENERAL_12";

		public static int ID_PHASE_GENERAL_13 = 31;

		public static string name_ID_PHASE_GENERAL_13 = "ID_PHASE_GENERAL_13";

		public static int ID_PHASE_GENERAL_14 = 32;

		public static string name_ID_PHASE_GENERAL_14 = "ID_PHASE_GENERAL_14";

		public static int ID_PHASE_GENERAL_15 = 33;

		public static string name_ID_PHASE_GENERAL_15 = "ID_PHASE_GENERAL_15";

		public static int ID_PHASE_GENERAL_16 = 34;

		public static string name_ID_PHASE_GENERAL_16 = "ID_PHASE_GENERAL_16";

		/// <summary>
		/// LN_MAX is 36, leaving 35 unused after GENERAL_16 at 34. The four max/min codes 36–39 are
		/// consecutive.
		/// </summary>
		public static int ID_PHASE_LN_MAX = 36;

		public static string name_ID_PHASE_LN_MAX = "ID_PHASE_LN_MAX";

		public static int ID_PHASE_LN_MIN = 37;

		public static string name_ID_PHASE_LN_MIN = "ID_PHASE_LN_MIN";

		public static int ID_PHASE_LL_MAX = 38;

		public static string name_ID_PHASE_LL_MAX = "ID_PHASE_LL_MAX";

		public static int ID_PHASE_LL_MIN = 39;

		public static string name_ID_PHASE_LL_MIN = "ID_PHASE_LL_MIN";

		/// <summary>
		/// The unit codes start at 0, but TIMESTAMP is 1 and is declared after SECONDS at 2. After
		/// CYCLES at 3 the values jump to VOLTS at 6, leaving 4 and 5 unused.
		/// </summary>
		public static int ID_QU_NONE = 0;

		public static string name_ID_QU_NONE = "ID_QU_NONE";

		public static int ID_QU_SECONDS = 2;

		public static string name_ID_QU_SECONDS = "ID_QU_SECONDS";

		public static int ID_QU_TIMESTAMP = 1;

		public static string name_ID_QU_TIMESTAMP = "ID_QU_TIMESTAMP";

		public static int ID_QU_CYCLES = 3;

		public static string name_ID_QU_CYCLES = "ID_QU_CYCLES";

		/// <summary>
		/// From VOLTS at 6 to AMPSPERVOLT at 39 the unit codes are consecutive, one per field in
		/// declaration order.
		/// </summary>
		public static int ID_QU_VOLTS = 6;

		public static string name_ID_QU_VOLTS = "ID_QU_VOLTS";

		public static int ID_QU_AMPS = 7;

		public static string name_ID_QU_AMPS = "ID_QU_AMPS";

		public static int ID_QU_VA = 8;

		public static string name_ID_QU_VA = "ID_QU_VA";

		public static int ID_QU_WATTS = 9;

		public static string name_ID_QU_WATTS = "ID_QU_WATTS";

		public static int ID_QU_VARS = 10;

		public static string name_ID_QU_VARS = "ID_QU_VARS";

		public static int ID_QU_OHMS = 11;

		public static string name_ID_QU_OHMS = "ID_QU_OHMS";

		public static int ID_QU_SIEMENS = 12;

		public static string name_ID_QU_SIEMENS = "ID_QU_SIEMENS";

		public static int ID_QU_VOLTSPERAMP = 13;

		public static string name_ID_QU_VOLTSPERAMP = "ID_QU_VOLTSPERAMP";

		public static int ID_QU_JOULES = 14;

		public static string name_ID_QU_JOULES = "ID_QU_JOULES";

		public static int ID_QU_HERTZ = 15;

		public static string name_ID_QU_HERTZ = "ID_QU_HERTZ";

		public static int ID_QU_CELCIUS = 16;

		public static string name_ID_QU_CELCIUS = "ID_QU_CELCIUS";

		public static int ID_QU_DEGREES = 17;

		public static string name_ID_QU_DEGREES = "ID_QU_DEGREES";

		public static int ID_QU_DB = 18;

		public static string name_ID_QU_DB = "ID_QU_DB";

		public static int ID_QU_PERCENT = 19;

		public static string name_ID_QU_PERCENT = "ID_QU_PERCENT";

		public static int ID_QU_PERUNIT = 20;

		public static string name_ID_QU_PERUNIT = "ID_QU_PERUNIT";

		public static int ID_QU_SAMPLES = 21;

		public static string name_ID_QU_SAMPLES = "ID_QU_SAMPLES";

		public static int ID_QU_VARHOURS = 22;

		public static string name_ID_QU_VARHOURS = "ID_QU_VARHOURS";

		public static int ID_QU_WATTHOURS = 23;

		public static string name_ID_QU_WATTHOURS = "ID_QU_WATTHOURS";

		public static int ID_QU_VAHOURS = 24;

		public static string name_ID_QU_VAHOURS = "ID_QU_VAHOURS";

		public static int ID_QU_MPS = 25;

		public static string name_ID_QU_MPS = "ID_QU_MPS";

		public static int ID_QU_MPH = 26;

		public static string name_ID_QU_MPH = "ID_QU_MPH";

		public static int ID_QU_BARS = 27;

		public static string name_ID_QU_BARS = "ID_QU_BARS";

		public static int ID_QU_PASCALS = 28;

		public static string name_ID_QU_PASCALS = "ID_QU_PASCALS";

		public static int ID_QU_NEWTONS = 29;

		public static string name_ID_QU_NEWTONS = "ID_QU_NEWTONS";

		public static int ID_QU_NEWTONMETERS = 30;

		public static string name_ID_QU_NEWTONMETERS = "ID_QU_NEWTONMETERS";

		public static int ID_QU_RPM = 31;

		public static string name_ID_QU_RPM = "ID_QU_RPM";

		public static int ID_QU_RADPERSEC = 32;

		public static string name_ID_QU_RADPERSEC = "ID_QU_RADPERSEC";

		public static int ID_QU_METERS = 33;

		public static string name_ID_QU_METERS = "ID_QU_METERS";

		public static int ID_QU_WEBERTURNS = 34;

		public static string name_ID_QU_WEBERTURNS = "ID_QU_WEBERTURNS";

		public static int ID_QU_TESLAS = 35;

		public static string name_ID_QU_TESLAS = "ID_QU_TESLAS";

		public static int ID_QU_WEBERS = 36;

		public static string name_ID_QU_WEBERS = "ID_QU_WEBERS";

		public static int ID_QU_VOLTSPERVOLT = 37;

		public static string name_ID_QU_VOLTSPERVOLT = "ID_QU_VOLTSPERVOLT";

		public static int ID_QU_AMPSPERAMP = 38;

		public static string name_ID_QU_AMPSPERAMP = "ID_QU_AMPSPERAMP";

		public static int ID_QU_AMPSPERVOLT = 39;

		public static string name_ID_QU_AMPSPERVOLT = "ID_QU_AMPSPERVOLT";

		/// <summary>
		/// The storage method codes are 1, 2 and 4, distinct powers of two. OR-ing SCALED and
		/// INCREMENT gives 6, and value &amp; 4 is then non-zero while value &amp; 1 is zero, so
		/// each bit can be tested on its own.
		/// </summary>
		public static int ID_SERIES_METHOD_VALUES = 1;

		public static string name_ID_SERIES_METHOD_VALUES = "ID_SERIES_METHOD_VALUES";

		public static int ID_SERIES_METHOD_SCALED = 2;

		public static string name_ID_SERIES_METHOD_SCALED = "ID_SERIES_METHOD_SCALED";

		public static int ID_SERIES_METHOD_INCREMENT = 4;

		public static string name_ID_SERIES_METHOD_INCREMENT = "ID_SERIES_METHOD_INCREMENT";

		/// <summary>
		/// The prefix codes run from 0 to 10 with NONE at 6 in the middle, so the codes below 6 are
		/// smaller prefixes and the codes above 6 are larger ones. Going one step either way from
		/// NONE, 6 - 1 = 5 is MILLI and 6 + 1 = 7 is KILO.
		/// </summary>
		public static int ID_GREEK_DONTCARE = 0;

		public static string name_ID_GREEK_DONTCARE = "ID_GREEK_DONTCARE";

		public static int ID_GREEK_FEMTO = 1;

		public static string name_ID_GREEK_FEMTO = "ID_GREEK_FEMTO";

		public static int ID_GREEK_PICO = 2;

		public static string name_ID_GREEK_PICO = "ID_GREEK_PICO";

		public static int ID_GREEK_NANO = 3;

		public static string name_ID_GREEK_NANO = "ID_GREEK_NANO";

		public static int ID_GREEK_MICRO = 4;

		public static string name_ID_GREEK_MICRO = "ID_GREEK_MICRO";

		public static int ID_GREEK_MILLI = 5;

		public static string name_ID_GREEK_MILLI = "ID_GREEK_MILLI";

		public static int ID_GREEK_NONE = 6;

		public static string name_ID_GREEK_NONE = "ID_GREEK_NONE";

		public static int ID_GREEK_KILO = 7;

		public static string name_ID_GREEK_KILO = "ID_GREEK_KILO";

		public static int ID_GREEK_MEGA = 8;

		public static string name_ID_GREEK_MEGA = "ID_GREEK_MEGA";

		/// <summary>
		/// TERA at 10 is declared before GIGA at 9. Sorting by declaration order puts them in the
		/// wrong order when numeric order matters.
		/// </summary>
		public static int ID_GREEK_TERA = 10;

		public static string name_ID_GREEK_TERA = "ID_GREEK_TERA";

		public static int ID_GREEK_GIGA = 9;

		public static string name_ID_GREEK_GIGA = "ID_GREEK_GIGA";

		/// <summary>
		/// The preference codes start at 1, with no 0 defined in this group. A default-initialized
		/// int 0 therefore matches none of ENG, PCT or PU.
		/// </summary>
		public static int ID_PREFER_ENG = 1;

		public static string name_ID_PREFER_ENG = "ID_PREFER_ENG";

		public static int ID_PREFER_PCT = 2;

		public static string name_ID_PREFER_PCT = "ID_PREFER_PCT";

		public static int ID_PREFER_PU = 3;

		public static string name_ID_PREFER_PU = "ID_PREFER_PU";

		/// <summary>
		/// The display codes are 0 to 5 with no gaps, so a range check of 0..5 covers all of them.
		/// </summary>
		public static int ID_DEFAULT_DONTCARE = 0;

		public static string name_ID_DEFAULT_DONTCARE = "ID_DEFAULT_DONTCARE";

		public static int ID_DEFAULT_MAG = 1;

		public static string name_ID_DEFAULT_MAG = "ID_DEFAULT_MAG";

		public static int ID_DEFAULT_ANG = 2;

		public static string name_ID_DEFAULT_ANG = "ID_DEFAULT_ANG";

		public static int ID_DEFAULT_REAL = 3;

		public static string name_ID_DEFAULT_REAL = "ID_DEFAULT_REAL";

		public static int ID_DEFAULT_IMAG = 4;

		public static string name_ID_DEFAULT_IMAG = "ID_DEFAULT_IMAG";

		public static int ID_DEFAULT_RX = 5;

		public static string name_ID_DEFAULT_RX = "ID_DEFAULT_RX";

		/// <summary>
		/// Apart from NONE at 0, the trigger codes are the powers of two 1, 2, 4, 8 and 16. LOW |
		/// HIGH gives 3, which tests non-zero against both with &amp;, and NONE at 0 sets no bit at
		/// all.
		/// </summary>
		public static int ID_TRIG_NONE = 0;

		public static string name_ID_TRIG_NONE = "ID_TRIG_NONE";

		public static int ID_TRIG_LOW = 1;

		public static string name_ID_TRIG_LOW = "ID_TRIG_LOW";

		public static int ID_TRIG_HIGH = 2;

		public static string name_ID_TRIG_HIGH = "ID_TRIG_HIGH";

		public static int ID_TRIG_RATE = 4;

		public static string name_ID_TRIG_RATE = "ID_TRIG_RATE";

		public static int ID_TRIG_SHAPE = 8;

		public static string name_ID_TRIG_SHAPE = "ID_TRIG_SHAPE";

		public static int ID_TRIG_OTHER = 16;

		public static string name_ID_TRIG_OTHER = "ID_TRIG_OTHER";

		/// <summary>
		/// The transformer types are CT at 2, declared first, and PT at 1. No 0 is defined, so 0
		/// matches neither type.
		/// </summary>
		public static int ID_XFORMER_TYPE_CT = 2;

		public static string name_ID_XFORMER_TYPE_CT = "ID_XFORMER_TYPE_CT";

		public static int ID_XFORMER_TYPE_PT = 1;

		public static string name_ID_XFORMER_TYPE_PT = "ID_XFORMER_TYPE_PT";

		/// <summary>
		/// The trigger methods are 0 to 4 with no gaps, with PERIODIC_STATS at 4 as the largest
		/// value.
		/// </summary>
		public static int ID_TRIGGER_METH_NONE = 0;

		public static string name_ID_TRIGGER_METH_NONE = "ID_TRIGGER_METH_NONE";

		public static int ID_TRIGGER_METH_CHANNEL = 1;

		public static string name_ID_TRIGGER_METH_CHANNEL = "ID_TRIGGER_METH_CHANNEL";

		public static int ID_TRIGGER_METH_PERIODIC = 2;

		public static string name_ID_TRIGGER_METH_PERIODIC = "ID_TRIGGER_METH_PERIODIC";

		public static int ID_TRIGGER_METH_EXTERNAL = 3;

		public static string name_ID_TRIGGER_METH_EXTERNAL = "ID_TRIGGER_METH_EXTERNAL";

		public static int ID_TRIGGER_METH_PERIODIC_STATS = 4;

		public static string name_ID_TRIGGER_METH_PERIODIC_STATS = "ID_TRIGGER_METH_PERIODIC_STATS";

		/// <summary>
		/// The measured-quantity codes run from NONE at 0 to STATUS at 17 with no gaps, one per
		/// field in declaration order.
		/// </summary>
		public static int ID_QM_NONE = 0;

		public static string name_ID_QM_NONE = "ID_QM_NONE";

		public static int ID_QM_VOLTAGE = 1;

		public static string name_ID_QM_VOLTAGE = "ID_QM_VOLTAGE";

		public static int ID_QM_CURRENT = 2;

		public static string name_ID_QM_CURRENT = "ID_QM_CURRENT";

		public static int ID_QM_POWER = 3;

		public static string name_ID_QM_POWER = "ID_QM_POWER";

		public static int ID_QM_ENERGY = 4;

		public static string name_ID_QM_ENERGY = "ID_QM_ENERGY";

		public static int ID_QM_TEMPERATURE = 5;

		public static string name_ID_QM_TEMPERATURE = "ID_QM_TEMPERATURE";

		public static int ID_QM_PRESSURE = 6;

		public static string name_ID_QM_PRESSURE = "ID_QM_PRESSURE";

		public static int ID_QM_CHARGE = 7;

		public static string name_ID_QM_CHARGE = "ID_QM_CHARGE";

		public static int ID_QM_EFIELD = 8;

		public static string name_ID_QM_EFIELD = "ID_QM_EFIELD";

		public static int ID_QM_MFIELD = 9;

		public static string name_ID_QM_MFIELD = "ID_QM_MFIELD";

		public static int ID_QM_VELOCITY = 10;

		public static string name_ID_QM_VELOCITY = "ID_QM_VELOCITY";

		public static int ID_QM_BEARING = 11;

		public static string name_ID_QM_BEARING = "ID_QM_BEARING";

		public static int ID_QM_FORCE = 12;

		public static string name_ID_QM_FORCE = "ID_QM_FORCE";

		public static int ID_QM_TORQUE = 13;

		public static string name_ID_QM_TORQUE = "ID_QM_TORQUE";

		public static int ID_QM_POSITION = 14;

		public static string name_ID_QM_POSITION = "ID_QM_POSITION";

		public static int ID_QM_FLUXLINKAGE = 15;

		public static string name_ID_QM_FLUXLINKAGE = "ID_QM_FLUXLINKAGE";

		public static int ID_QM_FLUXDENSITY = 16;

		public static string name_ID_QM_FLUXDENSITY = "ID_QM_FLUXDENSITY";

		public static int ID_QM_STATUS = 17;

		public static string name_ID_QM_STATUS = "ID_QM_STATUS";

		/// <summary>
		/// The channel trigger transition codes run from 0 to 28 with no gaps. Values 1–20 name a
		/// move from one level to another, and 21–28 are the deadband, periodic, manual,
		/// cross-trigger, module and rate kinds.
		/// </summary>
		public static int ID_CTT_NONE = 0;

		public static string name_ID_CTT_NONE = "ID_CTT_NONE";

		public static int ID_CTT_NORMAL_TO_LO = 1;

		public static string name_ID_CTT_NORMAL_TO_LO = "ID_CTT_NORMAL_TO_LO";

		public static int ID_CTT_NORMAL_TO_LO_LO = 2;

		public static string name_ID_CTT_NORMAL_TO_LO_LO = "ID_CTT_NORMAL_TO_LO_LO";

		public static int ID_CTT_NORMAL_TO_HI = 3;

		public static string name_ID_CTT_NORMAL_TO_HI = "ID_CTT_NORMAL_TO_HI";

		public static int ID_CTT_NORMAL_TO_HI_HI = 4;

		public static string name_ID_CTT_NORMAL_TO_HI_HI = "ID_CTT_NORMAL_TO_HI_HI";

		public static int ID_CTT_LO_LO_TO_LO = 5;

		public static string name_ID_CTT_LO_LO_TO_LO = "ID_CTT_LO_LO_TO_LO";

		public static int ID_CTT_LO_LO_TO_NORMAL = 6;

		public static string name_ID_CTT_LO_LO_TO_NORMAL = "ID_CTT_LO_LO_TO_NORMAL";

		public static int ID_CTT_LO_LO_TO_HI = 7;

		public static string name_ID_CTT_LO_LO_TO_HI = "ID_CTT_LO_LO_TO_HI";

		public static int ID_CTT_LO_LO_TO_HI_HI = 8;

		public static string name_ID_CTT_LO_LO_TO_HI_HI = "ID_CTT_LO_LO_TO_HI_HI";

		public static int ID_CTT_LO_TO_LO_LO = 9;

		public static string name_ID_CTT_LO_TO_LO_LO = "ID_CTT_LO_TO_LO_LO";

		public static int ID_CTT_LO_TO_NORMAL = 10;

		public static string name_ID_CTT_LO_TO_NORMAL = "ID_CTT_LO_TO_NORMAL";

		public static int ID_CTT_LO_TO_HI = 11;

		public static string name_ID_CTT_LO_TO_HI = "ID_CTT_LO_TO_HI";

		public static int ID_CTT_LO_TO_HI_HI = 12;

		public static string name_ID_CTT_LO_TO_HI_HI = "ID_CTT_LO_TO_HI_HI";

		public static int ID_CTT_HI_TO_LO_LO = 13;

		public static string name_ID_CTT_HI_TO_LO_LO = "ID_CTT_HI_TO_LO_LO";

		public static int ID_CTT_HI_TO_LO = 14;

		public static string name_ID_CTT_HI_TO_LO = "ID_CTT_HI_TO_LO";

		public static int ID_CTT_HI_TO_NORMAL = 15;

		public static string name_ID_CTT_HI_TO_NORMAL = "ID_CTT_HI_TO_NORMAL";

		public static int ID_CTT_HI_TO_HI_HI = 16;

		public static string name_ID_CTT_HI_TO_HI_HI = "ID_CTT_HI_TO_HI_HI";

		public static int ID_CTT_HI_HI_TO_LO_LO = 17;

		public static string name_ID_CTT_HI_HI_TO_LO_LO = "ID_CTT_HI_HI_TO_LO_LO";

		public static int ID_CTT_HI_HI_TO_LO = 18;

		public static string name_ID_CTT_HI_HI_TO_LO = "ID_CTT_HI_HI_TO_LO";

		public static int ID_CTT_HI_HI_TO_NORMAL = 19;

		public static string name_ID_CTT_HI_HI_TO_NORMAL = "ID_CTT_HI_HI_TO_NORMAL";

		public static int ID_CTT_HI_HI_TO_HI = 20;

		public static string name_ID_CTT_HI_HI_TO_HI = "ID_CTT_HI_HI_TO_HI";

		/// <summary>
		/// DB_LO and DB_HI are 21 and 22, right after the twenty level-to-level codes 1–20. Code
		/// that groups the level changes by range would stop at 20.
		/// </summary>
		public static int ID_CTT_DB_LO = 21;

		public static string name_ID_CTT_DB_LO = "ID_CTT_DB_LO";

		public static int ID_CTT_DB_HI = 22;

		public static string name_ID_CTT_DB_HI = "ID_CTT_DB_HI";

		public static int ID_CTT_PERIODIC = 23;

		public static string name_ID_CTT_PERIODIC = "ID_CTT_PERIODIC";

		public static int ID_CTT_MANUAL = 24;

		public static string name_ID_CTT_MANUAL = "ID_CTT_MANUAL";

		public static int ID_CTT_INT_CROSS_TRIG = 25;

		public static string name_ID_CTT_INT_CROSS_TRIG = "ID_CTT_INT_CROSS_TRIG";

		public static int ID_CTT_EXT_CROSS_TRIG = 26;

		public static string name_ID_CTT_EXT_CROSS_TRIG = "ID_CTT_EXT_CROSS_TRIG";

		public static int ID_CTT_MODULE = 27;

		public static string name_ID_CTT_MODULE = "ID_CTT_MODULE";

		public static int ID_CTT_RATE = 28;

		public static string name_ID_CTT_RATE = "ID_CTT_RATE";

		/// <summary>
		/// The wiring codes start at 1 and end at 7 with no 0, so a zero-initialized int matches
		/// none of them. The codes are consecutive from SINGLE_PHASE at 1 to 2ELEMENT_2PHASE at 7.
		/// </summary>
		public static int ID_SINGLE_PHASE = 1;

		public static string name_ID_SINGLE_PHASE = "ID_SINGLE_PHASE";

		public static int ID_2ELEMENT_DELTA = 2;

		public static string name_ID_2ELEMENT_DELTA = "ID_2ELEMENT_DELTA";

		public static int ID_2_5ELEMENT_WYE = 3;

		public static string name_ID_2_5ELEMENT_WYE = "ID_2_5ELEMENT_WYE";

		public static int ID_3ELMENT_WYE = 4;

		public static string name_ID_3ELMENT_WYE = "ID_3ELMENT_WYE";

		public static int ID_3ELEMENT_DELTA = 5;

		public static string name_ID_3ELEMENT_DELTA = "ID_3ELEMENT_DELTA";

		public static int ID_SPLIT_PHASE = 6;

		public static string name_ID_SPLIT_PHASE = "ID_SPLIT_PHASE";

		public static int ID_2ELEMENT_2PHASE = 7;

		public static string name_ID_2ELEMENT_2PHASE = "ID_2ELEMENT_2PHASE";
	}
}
