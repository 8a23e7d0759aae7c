/*
 * Defines a plain data class that holds one gear's settings for data-contract serialization. These
 * settings are identity, levels, fade values, sixteen group flags, sixteen scene levels and
 * sixteen scene colour values. The class has no logic. Every property is an auto-property marked
 * DataMember, so a data-contract serializer writes and reads each one under its property name. The
 * class itself enforces no ranges.
 */
using System.Runtime.Serialization;

namespace LCD7Editor
{
	/// <summary>
	/// Slim DTO that carries all per-gear data.
	/// </summary>
	[DataContract]
	public class DaliGearJson
	{
		// ── Basic identity ────────────────────────────────────────────────
		[DataMember] public byte   Address        { get; set; }
		/// <summary>
		/// Name and RandomAddress are the only reference-typed members. When a serialized record
		/// omits them, they stay null, while numeric and bool members fall back to 0 and false,
		/// because DataMember does not mark them required.
		/// </summary>
		[DataMember] public string Name           { get; set; }
		[DataMember] public byte   Type           { get; set; }
		[DataMember] public byte   Version        { get; set; }
		[DataMember] public byte   PhysicalMinLevel { get; set; }

		// ── Random / DTR ──────────────────────────────────────────────────
		[DataMember] public string RandomAddress  { get; set; }
		[DataMember] public byte   DTR            { get; set; }

		// ── Levels & Fade ─────────────────────────────────────────────────
		[DataMember] public byte PowerOnLevel     { get; set; }
		[DataMember] public byte SysFailureLevel  { get; set; }
		[DataMember] public byte MinLevel         { get; set; }
		[DataMember] public byte MaxLevel         { get; set; }
		[DataMember] public byte FadeRate         { get; set; }
		[DataMember] public byte FadeTime         { get; set; }

		// ── Groups (0–15) ─────────────────────────────────────────────────
		[DataMember] public bool Group0  { get; set; }
		/// <summary>
		/// Group membership is kept as sixteen separate flags rather than a mask or array, so each
		/// appears as its own key. Code that maps a group number to a flag must pick the matching
		/// property by name.
		/// </summary>
		[DataMember] public bool Group1  { get; set; }
		[DataMember] public bool Group2  { get; set; }
		[DataMember] public bool Group3  { get; set; }
		[DataMember] public bool Group4  { get; set; }
		[DataMember] public bool Group5  { get; set; }
		[DataMember] public bool Group6  { get; set; }
		[DataMember] public bool Group7  { get; set; }
		[DataMember] public bool Group8  { get; set; }
		[DataMember] public bool Group9  { get; set; }
		[DataMember] public bool Group10 { get; set; }
		[DataMember] public bool Group11 { get; set; }
		[DataMember] public bool Group12 { get; set; }
		[DataMember] public bool Group13 { get; set; }
		[DataMember] public bool Group14 { get; set; }
		[DataMember] public bool Group15 { get; set; }

		// ── Scenes (0–15) ─────────────────────────────────────────────────
		[DataMember] public byte Scene0  { get; set; }
		/// <summary>
		/// Scene levels are bytes, so the type alone limits each value to 0–255; nothing else here
		/// checks a range.
		/// </summary>
		[DataMember] public byte Scene1  { get; set; }
		[DataMember] public byte Scene2  { get; set; }
		[DataMember] public byte Scene3  { get; set; }
		[DataMember] public byte Scene4  { get; set; }
		[DataMember] public byte Scene5  { get; set; }
		[DataMember] public byte Scene6  { get; set; }
		[DataMember] public byte Scene7  { get; set; }
		[DataMember] public byte Scene8  { get; set; }
		[DataMember] public byte Scene9  { get; set; }
		[DataMember] public byte Scene10 { get; set; }
		[DataMember] public byte Scene11 { get; set; }
		[DataMember] public byte Scene12 { get; set; }
		[DataMember] public byte Scene13 { get; set; }
		[DataMember] public byte Scene14 { get; set; }
		[DataMember] public byte Scene15 { get; set; }

		// ── Scene colours (0–15) ───────────────────────────────────────────
		[DataMember] public int SceneColor0  { get; set; }
		/// <summary>
		/// Scene colours are plain int values with no validation. Nothing in the class links them
		/// to Scene0–Scene15 beyond the shared index in each name.
		/// </summary>
		[DataMember] public int SceneColor1  { get; set; }
		[DataMember] public int SceneColor2  { get; set; }
		[DataMember] public int SceneColor3  { get; set; }
		[DataMember] public int SceneColor4  { get; set; }
		[DataMember] public int SceneColor5  { get; set; }
		[DataMember] public int SceneColor6  { get; set; }
		[DataMember] public int SceneColor7  { get; set; }
		[DataMember] public int SceneColor8  { get; set; }
		[DataMember] public int SceneColor9  { get; set; }
		[DataMember] public int SceneColor10 { get; set; }
		[DataMember] public int SceneColor11 { get; set; }
		[DataMember] public int SceneColor12 { get; set; }
		[DataMember] public int SceneColor13 { get; set; }
		[DataMember] public int SceneColor14 { get; set; }
		/// <summary>
		/// Renaming any property changes its serialized key, so data written under the old name
		/// would no longer fill that member when read back.
		/// </summary>
		[DataMember] public int SceneColor15 { get; set; }
	}
}
