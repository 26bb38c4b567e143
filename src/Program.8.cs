/*
 * Rebuilds the Mind block of the help data by clearing a fixed range of ids in two tables and then
 * writing each entry back one at a time. AddMindHelpFilesToDB first deletes ids 194 through 375
 * from HelpFiles and HelpFileNames. It then moves a running id upward from 194, passing each file
 * name to AddIndividualHelpFileToDB and each display title to AddIndividualHelpFileTitleToDB under
 * the same id. Failures are reported through the class-wide _errorFound flag, and the exception
 * text is printed only when _debug is set. The position of an entry in the list is what fixes its
 * id, so the list and the delete range must be changed together.
 */
using System;

namespace ProVisionUpgrade
{
    partial class Program
    {
        #region Mind
        /// <summary>
        /// Runs as one step of the upgrade and returns nothing. Exceptions are caught here and not
        /// rethrown, so _errorFound is the only sign to other code that the Mind data failed to
        /// load or stopped part way. Two try blocks are nested so that a failed delete and a failed
        /// insert are handled differently.
        /// </summary>
        private static void AddMindHelpFilesToDB()
        {
            try
            {
                // One dot per call marks progress on the console. It is written before any
                // database work, so it still appears when every statement after it fails.
                Console.Write(".");

                // First delete Mind help files
                string sqlStatement;
                // The deletes have their own try so that a failed delete is recorded but does not
                // stop the inserts below. If the deletes sat only inside the outer try, one failed
                // delete would skip every insert. Both deletes share this block, so if the
                // HelpFiles delete throws, the HelpFileNames delete is skipped as well.
                try
                {
                    // The range is inclusive at both ends and has to match the ids written below:
                    // 182 entry lines starting at 194 end at 194 + 182 - 1 = 375. Clearing the
                    // whole block first removes rows from an earlier run that hold the same ids
                    // before those ids are used again.
                    sqlStatement = "DELETE FROM HelpFiles WHERE Id >= 194 AND Id <= 375";
                    // Anything ExecuteNonQuery throws lands in the inner catch below, not the
                    // outer one.
                    ExecuteNonQuery(sqlStatement);

                    // Titles are cleared over the same range as the file rows, because each entry
                    // below writes one row to each table under one shared id.
                    sqlStatement = "DELETE FROM HelpFileNames WHERE Id >= 194 AND Id <= 375";
                    ExecuteNonQuery(sqlStatement);
                }
                catch (Exception ex)
                {
                    // Only the flag is kept, plus the message in debug mode. The method then goes
                    // on to the inserts even though the old rows in the range may not have been
                    // removed.
                    _errorFound = true;
                    if (_debug)
                    {
                        // ex.ToString() carries the exception type, message and stack trace, not
                        // just the message.
                        Console.WriteLine("ERROR: " + ex.ToString());
                    }
                }

                // The running id starts at the bottom of the delete range. Each entry line uses it
                // for both calls and then increments it, so the entry at zero-based position N
                // gets 194 + N. For example, the first line gets 194, the Core Beliefs heading
                // (position 2) gets 196 and the last line (position 181) gets 375.
                int id = 194;
                int priority;

                // Every entry in the method is passed this same priority of 9. It is set once here
                // and not changed anywhere in the list.
                priority = 9;
                // Each line is a complete entry: file row, then title row, then id++. Both calls
                // on a line therefore see the same id, and moving id++ between them would put each
                // title one id ahead of its file. Inserting a line anywhere shifts the id of every
                // later entry by one. Adding a line at the end would give it id 376, which the
                // DELETE statements above do not clear.
                AddIndividualHelpFileToDB(id, priority, "Mind-MindOverview.txt"); AddIndividualHelpFileTitleToDB(id, "Mind Overview"); id++;
                // Ids 194 and 195 hold the two entries that stand on their own. Each grouped
                // section that follows opens with a heading entry whose file name has no sub-part,
                // such as Mind-CoreBeliefs.txt, followed by entries whose file names extend that
                // heading's name.
                AddIndividualHelpFileToDB(id, priority, "Mind-EIEmotions.txt"); AddIndividualHelpFileTitleToDB(id, "EI Emotions"); id++;
                // Core Beliefs section: the heading takes id 196 and its 18 belief entries take
                // 197 through 214, listed in file-name order.
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs.txt"); AddIndividualHelpFileTitleToDB(id, "Core Beliefs"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-AllIsFair.txt"); AddIndividualHelpFileTitleToDB(id, "All is fair"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmCapable.txt"); AddIndividualHelpFileTitleToDB(id, "I am capable"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmForgiven.txt"); AddIndividualHelpFileTitleToDB(id, "I am forgiven"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmGood.txt"); AddIndividualHelpFileTitleToDB(id, "I am good"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmGoodEnoughAsIAm.txt"); AddIndividualHelpFileTitleToDB(id, "I am good enough as I am"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmLovable.txt"); AddIndividualHelpFileTitleToDB(id, "I am lovable"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmOKAsIAm.txt"); AddIndividualHelpFileTitleToDB(id, "I am OK as I am"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmPerfect.txt"); AddIndividualHelpFileTitleToDB(id, "I am perfect"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmSignificant.txt"); AddIndividualHelpFileTitleToDB(id, "I am significant"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IAmUnaffectedByWhatOthersThinkOfMe.txt"); AddIndividualHelpFileTitleToDB(id, "I am unaffected by what others think of me"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-ICanBeHelped.txt"); AddIndividualHelpFileTitleToDB(id, "I can be helped"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-ICanBeLovedJustAsIAm.txt"); AddIndividualHelpFileTitleToDB(id, "I can be loved just as I am"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-ICanTrust.txt"); AddIndividualHelpFileTitleToDB(id, "I can trust"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-ICanTrustPeople.txt"); AddIndividualHelpFileTitleToDB(id, "I can trust people"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IFeelSafeInTheWorld.txt"); AddIndividualHelpFileTitleToDB(id, "I feel safe in the world"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-IFeelSupportedByOthers.txt"); AddIndividualHelpFileTitleToDB(id, "I feel supported by others"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-MyLifeIsFullOfHope.txt"); AddIndividualHelpFileTitleToDB(id, "My life is full of hope"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreBeliefs-SomethingGoodWillHappen.txt"); AddIndividualHelpFileTitleToDB(id, "Something good will happen"); id++;
                // Core Emotions section: the heading is at id 215, followed by 24 entries at 216
                // through 239 in file-name order.
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions.txt"); AddIndividualHelpFileTitleToDB(id, "Core Emotions"); id++;
                // Several titles in this section list more than one name. The whole
                // comma-separated string is passed as a single title argument, so one entry still
                // produces one title row.
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Abandonment.txt"); AddIndividualHelpFileTitleToDB(id, "Abandonment, Rejection"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Acceptance.txt"); AddIndividualHelpFileTitleToDB(id, "Acceptance"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Anger.txt"); AddIndividualHelpFileTitleToDB(id, "Anger, Rage, Frustration"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Appreciation.txt"); AddIndividualHelpFileTitleToDB(id, "Appreciation, Gratitude"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Blame.txt"); AddIndividualHelpFileTitleToDB(id, "Blame"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Compassion.txt"); AddIndividualHelpFileTitleToDB(id, "Compassion"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Contentment.txt"); AddIndividualHelpFileTitleToDB(id, "Contentment"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Despair.txt"); AddIndividualHelpFileTitleToDB(id, "Despair, Hopelessness"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Empowered.txt"); AddIndividualHelpFileTitleToDB(id, "Empowered"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Envy.txt"); AddIndividualHelpFileTitleToDB(id, "Envy, Jealous"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Fear.txt"); AddIndividualHelpFileTitleToDB(id, "Fear"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Grief.txt"); AddIndividualHelpFileTitleToDB(id, "Grief, Loss"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Guilt.txt"); AddIndividualHelpFileTitleToDB(id, "Guilt, Shame"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Humility.txt"); AddIndividualHelpFileTitleToDB(id, "Humility"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Joy.txt"); AddIndividualHelpFileTitleToDB(id, "Joy"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Love.txt"); AddIndividualHelpFileTitleToDB(id, "Unconditional Love"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Meaningfulness.txt"); AddIndividualHelpFileTitleToDB(id, "Meaningfulness"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Peace.txt"); AddIndividualHelpFileTitleToDB(id, "Peace"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Regret.txt"); AddIndividualHelpFileTitleToDB(id, "Regret, Sorrow"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Resentment.txt"); AddIndividualHelpFileTitleToDB(id, "Resentment, contempt"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Secure.txt"); AddIndividualHelpFileTitleToDB(id, "Secure"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Shock.txt"); AddIndividualHelpFileTitleToDB(id, "Shock, Horror, Terror"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Trust.txt"); AddIndividualHelpFileTitleToDB(id, "Trust"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-CoreEmotions-Worry.txt"); AddIndividualHelpFileTitleToDB(id, "Worry"); id++;
                // ED Creative Cycle section: the heading is at id 240, then ED1 through ED16
                // follow in numeric order at 241 through 256. ED number n therefore lands on id
                // 240 + n; for example, ED10 is id 250.
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle.txt"); AddIndividualHelpFileTitleToDB(id, "ED Creative Cycle"); id++;
                // The titles in this section put a capitalised keyword first and the ED number in
                // brackets. The file name carries only the number, so the two strings on each line
                // are kept in step by hand.
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED1.txt"); AddIndividualHelpFileTitleToDB(id, "INTENTION (ED 1 Source Driver) "); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED2.txt"); AddIndividualHelpFileTitleToDB(id, "COMMUNICATE (ED 2 Imprinter Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED3.txt"); AddIndividualHelpFileTitleToDB(id, "IDENTITY (ED 3 Cell Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED4.txt"); AddIndividualHelpFileTitleToDB(id, "AWARENESS (ED 4 Nerve Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED5.txt"); AddIndividualHelpFileTitleToDB(id, "FLOW (ED 5 Circulation Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED6.txt"); AddIndividualHelpFileTitleToDB(id, "EMOTION (ED 6 Heart Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED7.txt"); AddIndividualHelpFileTitleToDB(id, "EXCHANGE (ED 7 Lung Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED8.txt"); AddIndividualHelpFileTitleToDB(id, "ASSIMILATE (ED 8 Stomach Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED9.txt"); AddIndividualHelpFileTitleToDB(id, "ANIMATE (ED 9 Muscle Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED10.txt"); AddIndividualHelpFileTitleToDB(id, "BOUNDARY (ED 10 Skin Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED11.txt"); AddIndividualHelpFileTitleToDB(id, "TRANSFORM (ED 11 Liver Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED12.txt"); AddIndividualHelpFileTitleToDB(id, "ANALYSE (ED 12 Kidney Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED13.txt"); AddIndividualHelpFileTitleToDB(id, "SECURITY (ED 13 Immunity Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED14.txt"); AddIndividualHelpFileTitleToDB(id, "CENTERED (ED 14 Spleen/Omentum Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED15.txt"); AddIndividualHelpFileTitleToDB(id, "MANAGE (ED 15 Pancreas Driver)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-EDCreativeCycle-ED16.txt"); AddIndividualHelpFileTitleToDB(id, "SUPPORT (ED 16 Bone Driver)"); id++;
                // Metaphysical Body section: the heading is at id 257, then 69 entries at 258
                // through 326. The file names carry a body region such as Torso, Legs, Arms, Head,
                // Back, Pelvis or General. The entries are ordered alphabetically by title
                // instead, so neighbouring ids often come from different regions.
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody.txt"); AddIndividualHelpFileTitleToDB(id, "Metaphysical Body"); id++;
                // The id of an entry here is 257 plus its position after the heading. For example,
                // Heart is the 30th entry, so it gets 257 + 30 = 287.
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Abdomen.txt"); AddIndividualHelpFileTitleToDB(id, "Abdomen"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-AdrenalGlands.txt"); AddIndividualHelpFileTitleToDB(id, "Adrenal Glands"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Ankles.txt"); AddIndividualHelpFileTitleToDB(id, "Ankles"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Arms-Arms.txt"); AddIndividualHelpFileTitleToDB(id, "Arms"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Back-Back.txt"); AddIndividualHelpFileTitleToDB(id, "Back"); id++;
                // This entry gets id 263. The same title appears again in the Shock Conflict
                // section under a different id and file name, so a title alone does not pick out
                // one entry.
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-Bladder.txt"); AddIndividualHelpFileTitleToDB(id, "Bladder"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-Blood.txt"); AddIndividualHelpFileTitleToDB(id, "Blood"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-Bones.txt"); AddIndividualHelpFileTitleToDB(id, "Bones"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Breasts.txt"); AddIndividualHelpFileTitleToDB(id, "Breasts"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Buttocks.txt"); AddIndividualHelpFileTitleToDB(id, "Buttocks"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Calves.txt"); AddIndividualHelpFileTitleToDB(id, "Calves"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Back-CervicalSpine.txt"); AddIndividualHelpFileTitleToDB(id, "Cervical Spine"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Chest.txt"); AddIndividualHelpFileTitleToDB(id, "Chest"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-Circulation.txt"); AddIndividualHelpFileTitleToDB(id, "Circulation"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Back-Coccyx.txt"); AddIndividualHelpFileTitleToDB(id, "Coccyx"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Colon.txt"); AddIndividualHelpFileTitleToDB(id, "Colon"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Diaphram.txt"); AddIndividualHelpFileTitleToDB(id, "Diaphragm"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Ear.txt"); AddIndividualHelpFileTitleToDB(id, "Ears"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Arms-Elbows.txt"); AddIndividualHelpFileTitleToDB(id, "Elbows"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Eye.txt"); AddIndividualHelpFileTitleToDB(id, "Eyes"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Face.txt"); AddIndividualHelpFileTitleToDB(id, "Face"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Feet.txt"); AddIndividualHelpFileTitleToDB(id, "Feet"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-FemaleSexOrgans.txt"); AddIndividualHelpFileTitleToDB(id, "Female Sex Organs"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Arms-Fingers.txt"); AddIndividualHelpFileTitleToDB(id, "Fingers"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Gallbladder.txt"); AddIndividualHelpFileTitleToDB(id, "Gallbladder"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Gums.txt"); AddIndividualHelpFileTitleToDB(id, "Gums"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Hair.txt"); AddIndividualHelpFileTitleToDB(id, "Hair"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Arms-Hands.txt"); AddIndividualHelpFileTitleToDB(id, "Hands"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Head.txt"); AddIndividualHelpFileTitleToDB(id, "Head"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Heart.txt"); AddIndividualHelpFileTitleToDB(id, "Heart"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Heels.txt"); AddIndividualHelpFileTitleToDB(id, "Heels"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-Hips.txt"); AddIndividualHelpFileTitleToDB(id, "Hips"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Jaw.txt"); AddIndividualHelpFileTitleToDB(id, "Jaw"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-Joints.txt"); AddIndividualHelpFileTitleToDB(id, "Joints"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Kidneys.txt"); AddIndividualHelpFileTitleToDB(id, "Kidneys"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Knees.txt"); AddIndividualHelpFileTitleToDB(id, "Knees"); id++;
                // Left Side of Body and Right Side of Body sit at their alphabetical places (ids
                // 290 and 306), not next to each other, even though both file names use the
                // General region.
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-LeftSideOfBody.txt"); AddIndividualHelpFileTitleToDB(id, "Left Side of Body"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Legs.txt"); AddIndividualHelpFileTitleToDB(id, "Legs"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Liver.txt"); AddIndividualHelpFileTitleToDB(id, "Liver"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Back-LumbarSpine.txt"); AddIndividualHelpFileTitleToDB(id, "Lumbar Spine"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Lungs.txt"); AddIndividualHelpFileTitleToDB(id, "Lungs"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-LymphNodes.txt"); AddIndividualHelpFileTitleToDB(id, "Lymph Nodes"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-MaleSexOrgans.txt"); AddIndividualHelpFileTitleToDB(id, "Male Sex Organs"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Mouth.txt"); AddIndividualHelpFileTitleToDB(id, "Mouth"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-Muscles.txt"); AddIndividualHelpFileTitleToDB(id, "Muscles"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Arms-Nails.txt"); AddIndividualHelpFileTitleToDB(id, "Nails"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Neck.txt"); AddIndividualHelpFileTitleToDB(id, "Neck"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-NoseSinus.txt"); AddIndividualHelpFileTitleToDB(id, "Nose/Sinus"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-Ovaries.txt"); AddIndividualHelpFileTitleToDB(id, "Ovaries"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Pancreas.txt"); AddIndividualHelpFileTitleToDB(id, "Pancreas"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-Pelvis.txt"); AddIndividualHelpFileTitleToDB(id, "Pelvis"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-Prostate.txt"); AddIndividualHelpFileTitleToDB(id, "Prostate"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-RightSideOfBody.txt"); AddIndividualHelpFileTitleToDB(id, "Right Side of Body"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Arms-Shoulders.txt"); AddIndividualHelpFileTitleToDB(id, "Shoulders"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-General-Skin.txt"); AddIndividualHelpFileTitleToDB(id, "Skin"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-SmallIntestines.txt"); AddIndividualHelpFileTitleToDB(id, "Small Intestines"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Back-Spine.txt"); AddIndividualHelpFileTitleToDB(id, "Spine"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Spleen.txt"); AddIndividualHelpFileTitleToDB(id, "Spleen"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Stomach.txt"); AddIndividualHelpFileTitleToDB(id, "Stomach"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Teeth.txt"); AddIndividualHelpFileTitleToDB(id, "Teeth"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Thighs.txt"); AddIndividualHelpFileTitleToDB(id, "Thighs"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Back-ThoracicSpine.txt"); AddIndividualHelpFileTitleToDB(id, "Thoracic Spine"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Throat.txt"); AddIndividualHelpFileTitleToDB(id, "Throat"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Torso-Thymus.txt"); AddIndividualHelpFileTitleToDB(id, "Thymus"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Thyroid.txt"); AddIndividualHelpFileTitleToDB(id, "Thyroid"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Legs-Toes.txt"); AddIndividualHelpFileTitleToDB(id, "Toes"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Head-Tongue.txt"); AddIndividualHelpFileTitleToDB(id, "Tongue"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Pelvis-Uterus.txt"); AddIndividualHelpFileTitleToDB(id, "Uterus"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-MetaphysicalBody-Arms-Wrists.txt"); AddIndividualHelpFileTitleToDB(id, "Wrists"); id++;
                // Shock Conflict section: the heading is at id 327, then 48 entries at 328 through
                // 375. The entries are grouped by the short code that follows ShockConflict in the
                // file name, in four runs of 15, 4, 14 and 15 entries.
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict.txt"); AddIndividualHelpFileTitleToDB(id, "Shock Conflict"); id++;
                // The first code group runs from this entry at id 328 through id 342.
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-AcousticNerve.txt"); AddIndividualHelpFileTitleToDB(id, "Acoustic Nerve"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-AscendingLargeIntestine.txt"); AddIndividualHelpFileTitleToDB(id, "Ascending Large Intestine, Caecum, Appendix."); id++;
                // This entry gets id 330. Its title matches the Metaphysical Body entry at id 263,
                // so a lookup by title would find two rows.
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Bladder.txt"); AddIndividualHelpFileTitleToDB(id, "Bladder"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-DescendingLargeIntestine.txt"); AddIndividualHelpFileTitleToDB(id, "Descending Large Intestine"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Duodenum.txt"); AddIndividualHelpFileTitleToDB(id, "Duodenum (First Part of Small Intestines)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Ileum.txt"); AddIndividualHelpFileTitleToDB(id, "Ileum (First Part of Small Intestine)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Jejunum.txt"); AddIndividualHelpFileTitleToDB(id, "Jejunum (Middle Small Intestine)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Kidneys.txt"); AddIndividualHelpFileTitleToDB(id, "Kidney Collecting Tubules"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Liver.txt"); AddIndividualHelpFileTitleToDB(id, "Liver"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Oesophagus.txt"); AddIndividualHelpFileTitleToDB(id, "Oesophagus and Lungs Alveoli."); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Pancreas.txt"); AddIndividualHelpFileTitleToDB(id, "Pancreas "); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Pharynx.txt"); AddIndividualHelpFileTitleToDB(id, "Pharynx "); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Rectum.txt"); AddIndividualHelpFileTitleToDB(id, "Rectum (Sigmoid)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-Stomach.txt"); AddIndividualHelpFileTitleToDB(id, "Stomach"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-BS-UterusProstate.txt"); AddIndividualHelpFileTitleToDB(id, "Uterus, Uterine Tube and Prostate."); id++;
                // The second code group is the shortest, with ids 343 through 346.
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-C-Breasts.txt"); AddIndividualHelpFileTitleToDB(id, "Breasts"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-C-Pericardium.txt"); AddIndividualHelpFileTitleToDB(id, "Pericardium"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-C-PeritoneumPleura.txt"); AddIndividualHelpFileTitleToDB(id, "Peritoneum (Abdomen Lining), Pleura (Lung Lining)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-C-Skin.txt"); AddIndividualHelpFileTitleToDB(id, "Corium Skin (Deep Inner Skin Layer)"); id++;
                // The third code group runs from this entry at id 347 through id 360.
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-AdrenalCortex.txt"); AddIndividualHelpFileTitleToDB(id, "Adrenal Cortex"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-CardiacMuscles.txt"); AddIndividualHelpFileTitleToDB(id, "Cardiac Muscles"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-CervicalSpine.txt"); AddIndividualHelpFileTitleToDB(id, "Cervical Spine"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-CranialNerves.txt"); AddIndividualHelpFileTitleToDB(id, "Cranial Nerves"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-Feet.txt"); AddIndividualHelpFileTitleToDB(id, "Feet"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-Knees.txt"); AddIndividualHelpFileTitleToDB(id, "Knees"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-LumbarSpine.txt"); AddIndividualHelpFileTitleToDB(id, "Lumbar Spine"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-OvariesTesticles.txt"); AddIndividualHelpFileTitleToDB(id, "Ovaries/Testacies"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-Pelvis.txt"); AddIndividualHelpFileTitleToDB(id, "Pelvis, Pubic bone"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-ShoulderArm.txt"); AddIndividualHelpFileTitleToDB(id, "Shoulder, Arm"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-Skull.txt"); AddIndividualHelpFileTitleToDB(id, "Skull"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-Speen.txt"); AddIndividualHelpFileTitleToDB(id, "Spleen"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-Teeth.txt"); AddIndividualHelpFileTitleToDB(id, "Teeth"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CM-ThoracicSpine.txt"); AddIndividualHelpFileTitleToDB(id, "Thoracic Spine"); id++;
                // The fourth code group runs from this entry at id 361 through the last line at id
                // 375.
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-BladderMucosa.txt"); AddIndividualHelpFileTitleToDB(id, "Bladder Mucosa"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-BranchialArchGanglia.txt"); AddIndividualHelpFileTitleToDB(id, "Cranial Nerves"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-Bronchial.txt"); AddIndividualHelpFileTitleToDB(id, "Bronchial"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-BronchialMucosa.txt"); AddIndividualHelpFileTitleToDB(id, "Bronchial Mucosa"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-CoronaryArteries.txt"); AddIndividualHelpFileTitleToDB(id, "Coronary Arteries"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-CoronaryVeins.txt"); AddIndividualHelpFileTitleToDB(id, "Coronary Veins"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-EyeVitreousBody.txt"); AddIndividualHelpFileTitleToDB(id, "Eye - Vitreous Body (Fluid)"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-Larynx.txt"); AddIndividualHelpFileTitleToDB(id, "Larynx Muscles"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-LarynxMucosa.txt"); AddIndividualHelpFileTitleToDB(id, "Larynx Mucosa"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-PancreasACells.txt"); AddIndividualHelpFileTitleToDB(id, "Pancreas A Cells"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-PancreasBCells.txt"); AddIndividualHelpFileTitleToDB(id, "Pancreas B Cells"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-RectumMucosa.txt"); AddIndividualHelpFileTitleToDB(id, "Rectum Mucosa"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-Retina.txt"); AddIndividualHelpFileTitleToDB(id, "Retina"); id++;
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-Stomach.txt"); AddIndividualHelpFileTitleToDB(id, "Stomach - Bile Ducts, Pancreatic Ducts"); id++;
                // This entry takes id 375, the upper bound in both DELETE statements. The final
                // id++ leaves id at 376, which nothing reads.
                AddIndividualHelpFileToDB(id, priority, "Mind-ShockConflict-CC-Thyroid.txt"); AddIndividualHelpFileTitleToDB(id, "Thyroid Excretory Duct"); id++;
            }
            catch (Exception ex)
            {
                // Reached when any call in the insert list throws. Entries before the failing one
                // stay written, entries after it are skipped, and the deletes above have already
                // run, so the id block can be left partly filled until the method runs again.
                _errorFound = true;
                // With _debug off, nothing about the failure reaches the console beyond the
                // progress dot. Only _errorFound records it.
                if (_debug)
                {
                    Console.WriteLine("ERROR: " + ex.ToString());
                }
            }


        }
        #endregion
    }
}
