/*
 * Builds identifier strings from decoded text pieces, a fixed id part, a suffix chosen by whether
 * the process is 64-bit, and a random number. The two properties build a fresh value on each read,
 * while the static fields are computed once, when the type is first used.
 */
using System;

class StringTable
{
	/// <summary>
	/// Each read creates a new Random and appends its Next(), a non-negative int, so repeated reads
	/// usually differ.
	/// </summary>
	public static string CreateRandomId {
		get {
			System.Random r = new Random () ;
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓝᓠᒗᓛᓍᒗᓢᓊᓑᓘᓘᒗᓌᓘᓖᒘᓛᓎᓏᓎᓛᓞᓛᓕᒘᓔᓎᓢᓔᓎᓢᒘᓌᓕᓒᓎᓗᓝᒘᓘᓗᓎᓔᓎᓢᒘᓍᓒᓌᓝᓒᓘᓗᓊᓛᓢᒘ")
			+ idPart
			+ (ConfigHelper.Is64BitProcess() ? StringDecoder.Decode("ᓀᒟᒝ") : StringDecoder.Decode("ᓀᒜᒛ"))
			+ StringDecoder.Decode("ᒘᒓᓑᓝᓝᓙᒣᒘᒘᓝᓠᒗᓢᓒᓖᓐᒗᓌᓘᓖᒘᓒᒘᓝᓠᒘᓍᓘᓠᓗᓕᓘᓊᓍᒘᓢᓔᓔᓒᓖᓐᒘᓋᓕᓊᓗᓔᒗᓐᓒᓏᒨᓛᓊᓗᓍᒦ") + r.Next() ;
		}
	}

	public static string CreateRandomKey {
		get {
			System.Random r = new Random () ;
			return StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓝᓠᒗᓛᓍᒗᓢᓊᓑᓘᓘᒗᓌᓘᓖᒘᓛᓎᓏᓎᓛᓞᓛᓕᒘᓔᓎᓢᓔᓎᓢᒘᓌᓕᓒᓎᓗᓝᒘᓔᓎᓢᓔᓎᓢᒘᓜᓝᓊᓛᓝᒘ")
			+ idPart
			+ (ConfigHelper.Is64BitProcess() ? StringDecoder.Decode("ᓀᒟᒝ") : StringDecoder.Decode("ᓀᒜᒛ"))
			+ StringDecoder.Decode("ᒘᒓᓑᓝᓝᓙᒣᒘᒘᓝᓠᒗᓢᓒᓖᓐᒗᓌᓘᓖᒘᓒᒘᓝᓠᒘᓍᓘᓠᓗᓕᓘᓊᓍᒘᓢᓔᓔᓒᓖᓐᒘᓋᓕᓊᓗᓔᒗᓐᓒᓏᒨᓛᓊᓗᓍᒦ") + r.Next() ;
		}
	}

	/// <summary>
	/// Static initializers run in text order, and label reads CreateRandomId, which concatenates
	/// idPart. This field must stay above label, or idPart would still be null there and drop out
	/// of the string.
	/// </summary>
	private static string idPart = StringDecoder.Decode("ᒛᒞᒜᒞ") ;
	public static string description = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓝᓠᒗᓖᓎᓍᓒᓊᒗᓢᓊᓑᓘᓘᒗᓌᓘᓖᒘᓔᓎᓢᓔᓎᓢᒘᓍᓒᓌᓝᓈᓐᓎᓗᓈᓡᓖᓕᓜᒗᓙᓑᓙᒨᓙᒦ") ;
	/// <summary>
	/// Evaluated once at type initialization, so its random number stays fixed for the life of the
	/// process.
	/// </summary>
	public static string label = StringDecoder.Decode("ᒥᓒᓖᓐᒉᓜᓛᓌᒦᒋ") + CreateRandomId + StringDecoder.Decode("ᒋᒉᓜᓝᓢᓕᓎᒦᒋᓍᓒᓜᓙᓕᓊᓢᒣᒉᓗᓘᓗᓎᒤᒋᒘᒧ") ;
	public static string caption = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓝᓠᒗᓍᓒᓌᓝᓒᓘᓗᓊᓛᓢᒗᓢᓊᓑᓘᓘᒗᓌᓘᓖ") ;
	public static string payload = StringDecoder.Decode("ᒥᓙᒉᓌᓕᓊᓜᓜᒦᒋᓌᓛᓎᓍᓒᓝᒋᒧꬮ骷ꄰ鹳䑩蚱罳皩筲ᒉᔒᒉᒛᒙᒙᒡᒖᒛᒙᒚᒙᒉᓂᓊᓑᓘᓘᒊᒉᒽᓊᓒᓠᓊᓗᒉᒪᓕᓕᒉᒻᓒᓐᓑᓝᓜᒉᒻᓎᓜᓎᓛᓟᓎᓍᒗᒥᒘᓙᒧ") ;
	public static string footer = StringDecoder.Decode("ᓑᓝᓝᓙᒣᒘᒘᓝᓠᒗᓖᓎᓍᓒᓊᒗᓢᓊᓑᓘᓘᒗᓌᓘᓖᒘᓔᓎᓢᓔᓎᓢᒘᓑᓎᓕᓙᒘ") ;
}
