/*
 * Applies new values to a media clip entity in place and reports whether any field was assigned.
 * Update copies its arguments into fields through Initialize, which also resets the flag. It then
 * runs one check-and-assign step per field. Because the fields are shared, one instance should not
 * run overlapping updates.
 */
namespace ZalsaRen.Integration.Sanction.Integration
{
    using ZalsaRen.Integration.Sanction.SanctionCaseService;

    public class MediaClipEntityUpdater
    {
        private string description;
        private int endTime;

        private string exhibitNumber;
        private MediaClipEntity mediaClipEntity;

        private int startTime;
        private string trialExhibitNumber;

        /// <summary>
        /// Set by any step that assigns; Initialize resets it so each call reports only its own
        /// assignments.
        /// </summary>
        private bool updated;

        /// <summary>
        /// A string is assigned whenever it is non-empty, even if it equals the current value, so
        /// the result can be true with nothing changed. A time of 0 means leave unchanged, and a
        /// nonzero time is compared against the entity first. Example: empty strings, start 0 and
        /// end 5000 when the entity's end is already 5000 return false.
        /// </summary>
        public virtual bool Update(
            MediaClipEntity mediaClip,
            string newDescription, string newExhibitNumber, string newTrialExhibitNumber,
            int newStartTime, int newEndTime)
        {
            this.Initialize(mediaClip, newDescription, newExhibitNumber, newTrialExhibitNumber, newStartTime, newEndTime);

            this.UpdateDescription();
            this.UpdateExhibitNumber();
            this.UpdateTrialExhibitNumber();
            this.UpdateStartTime();
            this.UpdateEndTime();

            return this.updated;
        }

        private bool DescriptionNeedsUpdate()
        {
            // A null or empty value leaves the description as it is, so this method cannot clear
            // it.
            return (!string.IsNullOrEmpty(this.description));
        }

        private bool EndTimeNeedsUpdate()
        {
            // Because 0 means no change, this method cannot set an end time of zero; the same
            // holds for the start time.
            return (this.endTime != 0) && (this.endTime != this.mediaClipEntity.EndTime);
        }

        private bool ExhibitNumberNeedsUpdate()
        {
            return (!string.IsNullOrEmpty(this.exhibitNumber));
        }

        private void Initialize(
            MediaClipEntity mediaClip,
            string newDescription, string newExhibitNumber, string newTrialExhibitNumber,
            int newStartTime, int newEndTime)
        {
            this.mediaClipEntity = mediaClip;
            this.description = newDescription;
            this.exhibitNumber = newExhibitNumber;
            this.trialExhibitNumber = newTrialExhibitNumber;
            this.startTime = newStartTime;
            this.endTime = newEndTime;
            this.updated = false;
        }

        private bool StartTimeNeedsUpdate()
        {
            // With the entity's start at 1200, passing 1200 or 0 leaves it unchanged, while 1500
            // assigns it and sets the flag.
            return (this.startTime != 0) && (this.startTime != this.mediaClipEntity.StartTime);
        }

        private bool TrialExhibitNumberNeedsUpdate()
        {
            // Same rule as the other strings: a null or empty trial number is left untouched.
            return (!string.IsNullOrEmpty(this.trialExhibitNumber));
        }

        private void UpdateDescription()
        {
            if (this.DescriptionNeedsUpdate())
            {
                this.updated = true;
                this.mediaClipEntity.Description = this.description;
            }
        }

        private void UpdateEndTime()
        {
            if (this.EndTimeNeedsUpdate())
            {
                this.updated = true;
                this.mediaClipEntity.EndTime = this.endTime;
            }
        }

        private void UpdateExhibitNumber()
        {
            if (this.ExhibitNumberNeedsUpdate())
            {
                this.updated = true;
                this.mediaClipEntity.ExhibitNumber = this.exhibitNumber;
            }
        }

        private void UpdateStartTime()
        {
            if (this.StartTimeNeedsUpdate())
            {
                this.updated = true;
                this.mediaClipEntity.StartTime = this.startTime;
            }
        }

        private void UpdateTrialExhibitNumber()
        {
            if (this.TrialExhibitNumberNeedsUpdate())
            {
                this.updated = true;
                this.mediaClipEntity.TrialExhibitNumber = this.trialExhibitNumber;
            }
        }
    }
}
