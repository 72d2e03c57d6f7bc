/*
 * Builds fixed, ordered lists of ChallengeAndMedalId values for several challenge buckets, as one
 * part of the static ChallengeFactory partial class. Three bucket helpers take a caller-owned list
 * and append a hard-coded run of identifiers to it, so the caller decides whether they share one
 * list. The minimum-movements bucket and the heartbeat bucket instead return a newly allocated
 * list on every call. The heartbeat builder is the one place here that chains helpers: it creates
 * an empty list and passes it to two helpers in a set order. There is no shared static state, so
 * callers can call these methods in any order and as often as they like.
 */
using System.Collections.Generic;

namespace Bellalin.Common.Models.Challenges
{
    public static partial class ChallengeFactory
    {
		/// <summary>
		/// Appends 76 identifiers to the end of the supplied list, in the order written, without
		/// clearing it first. Because it uses List.Add, it never checks what is already present: a
		/// value the list already holds is added again. Calling it twice on the same list gives 152
		/// new entries. A null list throws NullReferenceException on the first Add, before anything
		/// is appended. For example, a list that starts with 5 entries ends with 81, and the first
		/// new value sits at index 5.
		/// </summary>
		private static void GetPracticePuzzlesBucketChallenges4(List<ChallengeAndMedalId> challenges)
		{
			// The run opens with B3_PP3Star_11_ entries, and B30_PP3StarNoMismatch_11_ entries are
			// mixed in further down. Position in this sequence is the only ordering the method
			// sets, so moving a line changes where that value lands in the caller's list.
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS_CB);
			// First B30_PP3StarNoMismatch_11_ value in this method. From here to the end, the two
			// prefixes alternate irregularly and are not grouped, so a consumer that wants them
			// separated has to filter by value, not by position.
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_CF_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_S_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SBL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_S_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_S_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_CF_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_DS_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_W_RS_DS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_DS_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_FB_RS_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SB_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SBL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_CF);
			// Last append of this method. Anything added after it comes from whatever code next
			// receives the same list, for example the bucket-5 helper if the caller passes it on.
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RS_DS_SSPT);
		}
		/// <summary>
		/// Appends 83 identifiers to the supplied list, in source order. It behaves like the
		/// bucket-4 helper: it does not clear, deduplicate or null-check the list. If one list
		/// passes through the bucket-4, bucket-5 and bucket-6 helpers in that order, it grows by 76
		/// + 83 + 39 = 198 entries. An empty starting list then holds this method's first value at
		/// index 76.
		/// </summary>
		private static void GetPracticePuzzlesBucketChallenges5(List<ChallengeAndMedalId> challenges)
		{
			// The B3_PP3Star_11_ entries in this method all come in its opening stretch, mixed
			// with B30 values. After the RCL_SBL_RS entry, every remaining value uses the
			// B30_PP3StarNoMismatch_11_ prefix.
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_SSPT);
			// The first B30 value here has three trailing segments after _11_ (SB_W_CF), not the
			// two used by most B30 values in the bucket-4 helper. From this method on, nearly
			// every B30 identifier has three segments.
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_W);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_CF_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_DS_CF);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_SBL_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_S_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_S);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RS);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_S_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_RCL);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_DS_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CB);
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SBL);
			// Last B3_PP3Star_11_ value appended by this method; the entries below all have the
			// B30 prefix.
			challenges.Add(ChallengeAndMedalId.B3_PP3Star_11_RCL_SBL_RS);
			// From here to the end of the method, every identifier has the
			// B30_PP3StarNoMismatch_11_ prefix and three trailing segments. Each segment
			// combination appears once within this method.
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_FB_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_W_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_W_RCL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_DS_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RS_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_DS_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RCL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_S_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_S);
			// Final append of the bucket-5 run. Because the list is shared with the caller, the
			// caller sees all 83 entries only once this method returns.
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_CF_SSPT);
		}
		/// <summary>
		/// Appends 39 identifiers to the supplied list, in source order. Like the other bucket
		/// helpers, it adds to what is already there and does not clear, deduplicate or null-check
		/// the list. It is the shortest of the three list-filling helpers in this part of the
		/// class.
		/// </summary>
		private static void GetPracticePuzzlesBucketChallenges6(List<ChallengeAndMedalId> challenges)
		{
			// Every value in this method uses the B30_PP3StarNoMismatch_11_ prefix with three
			// trailing segments. No B3_PP3Star value appears in it.
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RS_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_DS_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_SBL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_CF_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_S_SBL);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_RCL_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_FB_RS_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_S_DS);
			// Here and in the CF_SSPT_CB, S_DS_SSPT and similar entries below, the three segments
			// start later in the set used by the bucket-4 and bucket-5 helpers, after SB, FB and
			// W. The earlier lines of this method still start with those.
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_DS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_CF_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_RS);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SB_S_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_SSPT_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_DS_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_SBL_RS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_W_RCL_S);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_DS_CF_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_RS_CB);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RS_DS_SSPT);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_S_SBL_CF);
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_DS_SSPT);
			// Last append of the bucket-6 run. A caller that passed an empty list finds this value
			// at index 38.
			challenges.Add(ChallengeAndMedalId.B30_PP3StarNoMismatch_11_RCL_CF_CB);
		}
        /// <summary>
        /// Returns a new list on each call, so a caller can sort, trim or add to its copy without
        /// changing what later calls return. It holds 99 identifiers, C_MinMoves_0 through
        /// C_MinMoves_98, with no gaps or repeats.
        /// </summary>
        private static List<ChallengeAndMedalId> GetMinimumMovementsBucketChallenges()
        {
            // The collection initializer adds the values in ascending numeric suffix order. Index
            // i therefore holds C_MinMoves_i. For example, list[0] is C_MinMoves_0, list[42] is
            // C_MinMoves_42 and list[98] is the last entry, so Count is 99. Adding, removing or
            // reordering a line breaks that index-to-suffix match for every later element.
            return new List<ChallengeAndMedalId>()
		        {
			        ChallengeAndMedalId.C_MinMoves_0,
			        ChallengeAndMedalId.C_MinMoves_1,
			        ChallengeAndMedalId.C_MinMoves_2,
			        ChallengeAndMedalId.C_MinMoves_3,
			        ChallengeAndMedalId.C_MinMoves_4,
			        ChallengeAndMedalId.C_MinMoves_5,
			        ChallengeAndMedalId.C_MinMoves_6,
			        ChallengeAndMedalId.C_MinMoves_7,
			        ChallengeAndMedalId.C_MinMoves_8,
			        ChallengeAndMedalId.C_MinMoves_9,
			        ChallengeAndMedalId.C_MinMoves_10,
			        ChallengeAndMedalId.C_MinMoves_11,
			        ChallengeAndMedalId.C_MinMoves_12,
			        ChallengeAndMedalId.C_MinMoves_13,
			        ChallengeAndMedalId.C_MinMoves_14,
			        ChallengeAndMedalId.C_MinMoves_15,
			        ChallengeAndMedalId.C_MinMoves_16,
			        ChallengeAndMedalId.C_MinMoves_17,
			        ChallengeAndMedalId.C_MinMoves_18,
			        ChallengeAndMedalId.C_MinMoves_19,
			        ChallengeAndMedalId.C_MinMoves_20,
			        ChallengeAndMedalId.C_MinMoves_21,
			        ChallengeAndMedalId.C_MinMoves_22,
			        ChallengeAndMedalId.C_MinMoves_23,
			        ChallengeAndMedalId.C_MinMoves_24,
			        ChallengeAndMedalId.C_MinMoves_25,
			        ChallengeAndMedalId.C_MinMoves_26,
			        ChallengeAndMedalId.C_MinMoves_27,
			        ChallengeAndMedalId.C_MinMoves_28,
			        ChallengeAndMedalId.C_MinMoves_29,
			        ChallengeAndMedalId.C_MinMoves_30,
			        ChallengeAndMedalId.C_MinMoves_31,
			        ChallengeAndMedalId.C_MinMoves_32,
			        ChallengeAndMedalId.C_MinMoves_33,
			        ChallengeAndMedalId.C_MinMoves_34,
			        ChallengeAndMedalId.C_MinMoves_35,
			        ChallengeAndMedalId.C_MinMoves_36,
			        ChallengeAndMedalId.C_MinMoves_37,
			        ChallengeAndMedalId.C_MinMoves_38,
			        ChallengeAndMedalId.C_MinMoves_39,
			        ChallengeAndMedalId.C_MinMoves_40,
			        ChallengeAndMedalId.C_MinMoves_41,
			        ChallengeAndMedalId.C_MinMoves_42,
			        ChallengeAndMedalId.C_MinMoves_43,
			        ChallengeAndMedalId.C_MinMoves_44,
			        ChallengeAndMedalId.C_MinMoves_45,
			        ChallengeAndMedalId.C_MinMoves_46,
			        ChallengeAndMedalId.C_MinMoves_47,
			        ChallengeAndMedalId.C_MinMoves_48,
			        ChallengeAndMedalId.C_MinMoves_49,
			        ChallengeAndMedalId.C_MinMoves_50,
			        ChallengeAndMedalId.C_MinMoves_51,
			        ChallengeAndMedalId.C_MinMoves_52,
			        ChallengeAndMedalId.C_MinMoves_53,
			        ChallengeAndMedalId.C_MinMoves_54,
			        ChallengeAndMedalId.C_MinMoves_55,
			        ChallengeAndMedalId.C_MinMoves_56,
			        ChallengeAndMedalId.C_MinMoves_57,
			        ChallengeAndMedalId.C_MinMoves_58,
			        ChallengeAndMedalId.C_MinMoves_59,
			        ChallengeAndMedalId.C_MinMoves_60,
			        ChallengeAndMedalId.C_MinMoves_61,
			        ChallengeAndMedalId.C_MinMoves_62,
			        ChallengeAndMedalId.C_MinMoves_63,
			        ChallengeAndMedalId.C_MinMoves_64,
			        ChallengeAndMedalId.C_MinMoves_65,
			        ChallengeAndMedalId.C_MinMoves_66,
			        ChallengeAndMedalId.C_MinMoves_67,
			        ChallengeAndMedalId.C_MinMoves_68,
			        ChallengeAndMedalId.C_MinMoves_69,
			        ChallengeAndMedalId.C_MinMoves_70,
			        ChallengeAndMedalId.C_MinMoves_71,
			        ChallengeAndMedalId.C_MinMoves_72,
			        ChallengeAndMedalId.C_MinMoves_73,
			        ChallengeAndMedalId.C_MinMoves_74,
			        ChallengeAndMedalId.C_MinMoves_75,
			        ChallengeAndMedalId.C_MinMoves_76,
			        ChallengeAndMedalId.C_MinMoves_77,
			        ChallengeAndMedalId.C_MinMoves_78,
			        ChallengeAndMedalId.C_MinMoves_79,
			        ChallengeAndMedalId.C_MinMoves_80,
			        ChallengeAndMedalId.C_MinMoves_81,
			        ChallengeAndMedalId.C_MinMoves_82,
			        ChallengeAndMedalId.C_MinMoves_83,
			        ChallengeAndMedalId.C_MinMoves_84,
			        ChallengeAndMedalId.C_MinMoves_85,
			        ChallengeAndMedalId.C_MinMoves_86,
			        ChallengeAndMedalId.C_MinMoves_87,
			        ChallengeAndMedalId.C_MinMoves_88,
			        ChallengeAndMedalId.C_MinMoves_89,
			        ChallengeAndMedalId.C_MinMoves_90,
			        ChallengeAndMedalId.C_MinMoves_91,
			        ChallengeAndMedalId.C_MinMoves_92,
			        ChallengeAndMedalId.C_MinMoves_93,
			        ChallengeAndMedalId.C_MinMoves_94,
			        ChallengeAndMedalId.C_MinMoves_95,
			        ChallengeAndMedalId.C_MinMoves_96,
			        ChallengeAndMedalId.C_MinMoves_97,
			        ChallengeAndMedalId.C_MinMoves_98,
		        };
        }
        /// <summary>
        /// Builds the heartbeat bucket by creating a fresh empty list and filling it through two
        /// helpers. The caller gets a list that no other call shares. The order of the two helper
        /// calls sets the order of the entries in the result.
        /// </summary>
        private static List<ChallengeAndMedalId> GetHeartbeatBucketChallenges()
		{
			// The list starts empty and is owned by this method until it is returned. Both helpers
			// add to this same instance, not to lists of their own.
			var challenges = new List<ChallengeAndMedalId>();
			// Runs first, so whatever it appends takes the lowest indices of the returned list.
			GetHeartbeatBucketChallenges1(challenges);
			// Runs second and appends after the first helper's entries. If the two calls are
			// swapped, the entries keep their values but change their positions.
			GetHeartbeatBucketChallenges2(challenges);
			// Returns the combined list only after both helpers have finished, so callers never
			// see it part-filled. If a helper throws, the exception propagates and no list is
			// returned.
			return challenges;
		}
	}
}
