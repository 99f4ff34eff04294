/*
 * A print job is built as an ordered list of output elements plus cash-box and buzzer flags, and
 * is exchanged as a message-queue DTO at version 1.0. The element-adding methods append in call
 * order, so the order of calls is the order of output. The setters return the same instance so
 * calls can be chained. Equality covers the job id, both flags and every element.
 */
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects;
using System;
using System.Collections.Generic;

namespace Weltetor.Wildcat.Domain.Abstractions.Models.Printing
{
    public class Print : ValueObject<Print>, IMessageQueueDto
    {
        private readonly List<OutputBase> _output;

        /// <summary>
        /// Leaves JobId null, which CopyOf and equality keep as a distinct case.
        /// </summary>
        public Print()
        {
            _output = new List<OutputBase>();
        }

        public Print(Guid jobId)
        {
            // A job id, when present, is therefore never Guid.Empty.
            if (jobId == Guid.Empty) throw new ArgumentException(nameof(jobId));
            JobId = jobId;
            _output = new List<OutputBase>();
        }

        public Guid? JobId { get; }
        public bool OpenCashBox { get; private set; }
        public bool MakeBuzzerSound { get; private set; }
        public IReadOnlyCollection<OutputBase> Output => _output;

        public OutputText Text(string text)
        {
            var output = new OutputText(text);
            _output.Add(output);
            return output;
        }

        public OutputNewLine NewLine()
        {
            var output = new OutputNewLine();
            _output.Add(output);
            return output;
        }

        /// <summary>
        /// Zero or negative counts add nothing; for example, 3 appends three separate new-line
        /// elements, none of which is returned.
        /// </summary>
        public void NewLine(int lines)
        {
            for (var x = 0; x < lines; x++)
            {
                _output.Add(new OutputNewLine());
            }
        }

        public OutputSeparator Separator()
        {
            var output = new OutputSeparator();
            _output.Add(output);
            return output;
        }

        public Print AddOutput(OutputBase output)
        {
            _output.Add(output);
            return this;
        }

        public Print SetOpenCashBox(bool openCashBox)
        {
            OpenCashBox = openCashBox;
            return this;
        }

        public Print SetMakeBuzzerSound(bool makeBuzzerSound)
        {
            MakeBuzzerSound = makeBuzzerSound;
            return this;
        }

        public Version GetDtoVersion()
        {
            return new Version(1, 0);
        }

        public override Print CopyOf()
        {
            // The constructor is chosen by whether a job id exists, since the Guid constructor
            // rejects an empty id and a null id must stay null.
            var print = (JobId.HasValue ? new Print(JobId.Value) : new Print())
                .SetOpenCashBox(OpenCashBox)
                .SetMakeBuzzerSound(MakeBuzzerSound);
            // The copy receives the same element objects rather than copies of them.
            foreach (var output in Output)
                print.AddOutput(output);
            return print;
        }

        protected override IEnumerable<object> GetEqualityComponents()
        {
            yield return JobId;
            yield return OpenCashBox;
            yield return MakeBuzzerSound;
            // Elements follow the three scalar fields in list order.
            foreach (var output in Output)
                yield return output;
        }
    }
}
