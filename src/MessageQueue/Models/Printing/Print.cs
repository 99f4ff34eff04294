/*
 * Converts a print job between the domain value object ValueObjects.Printing.Print and a flat DTO
 * that can travel as protobuf or JSON. The value-object constructor walks the job's outputs in
 * order and turns each one into an Output. ToPrint rebuilds a value object from the stored list by
 * calling its builder methods in the same order, so element order survives the round trip. The job
 * type and the cash-box and buzzer flags are kept beside the list.
 */
using Weltetor.Wildcat.Domain.Abstractions.Dtos;
using Newtonsoft.Json;
using ProtoBuf;
using System;
using System.Collections.Generic;
using Weltetor.Wildcat.Domain.Abstractions.ValueObjects.Printing;

namespace Weltetor.Wildcat.Domain.Abstractions.MessageQueue.Models.Printing
{
	[ProtoContract]
	public class Print : IMessageQueueDto
	{
		/// <summary>
		/// Newtonsoft.Json uses this constructor when deserializing JSON, matching parameters to
		/// properties by name; the list is stored by reference as given.
		/// </summary>
		[JsonConstructor]
        public Print(string type, bool openCashBox, bool makeBuzzerSound, List<Output> output)
        {
            Type = type;
            OpenCashBox = openCashBox;
            MakeBuzzerSound = makeBuzzerSound;
            Output = output;
        }

        public Print(ValueObjects.Printing.Print print)
        {
            Type = print.Type;
            OpenCashBox = print.OpenCashBox;
            MakeBuzzerSound = print.MakeBuzzerSound;
            // Starts empty so each converted element is appended in source order.
            Output = new List<Output>();

            foreach (var op in print.Output)
            {
                switch (op.OutputType)
                {
                    // Text elements are cast to OutputText to read their style fields, and images
                    // are cast to OutputImage in the same way.
                    case OutputTypes.OutputText:
                        var ot = op as OutputText;
                        Output.Add(new Output(ot.OutputType, ot.IsEndOfLine, ot.Text,
                            ot.Style, ot.Height, ot.Width, ot.Alignment));
                        break;

                    case OutputTypes.OutputImage:
                        var oi = op as OutputImage;
                        Output.Add(new Output(op.OutputType, op.IsEndOfLine, oi.ImageAsString, oi.WidthRatio));
                        break;

                    // Any other type, such as a new line or separator, keeps only its type and
                    // end-of-line flag.
                    default:
                        Output.Add(new Output(op.OutputType, op.IsEndOfLine));
                        break;
                }
            }
        }

        /// <summary>
        /// Lets a protobuf deserializer create an empty instance before filling the tagged
        /// properties; Output stays null until then.
        /// </summary>
        public Print()
		{
			
		}
		
		[ProtoMember(1)]
		public string Type { get; set; }
		[ProtoMember(2)]
		public bool OpenCashBox { get; set; }
		[ProtoMember(3)]
		public bool MakeBuzzerSound { get; set; }
		[ProtoMember(4)]
		public List<Output> Output { get; set; }
		
		public Version GetDtoVersion()
		{
			return new Version(1,0);
		}

		/// <summary>
		/// Output must be set before ToPrint is called, because the loop reads it directly.
		/// </summary>
		public ValueObjects.Printing.Print ToPrint()
        {
	        var print = new ValueObjects.Printing.Print(Type);
	        print.SetOpenCashBox(OpenCashBox);
	        print.SetMakeBuzzerSound(MakeBuzzerSound);
            
	        foreach (var op in Output)
	        {
		        // Types not listed in this switch add nothing to the rebuilt print, since there is
		        // no default case.
		        switch (op.OutputType)
		        {
			        case OutputTypes.OutputText:
				        // print.Text returns the new text element, whose setters configure it;
				        // each optional attribute is applied only when present, otherwise the
				        // value object's own default stays.
				        var otx = print.Text(op.Text);
				        otx.SetIsEndOfLine(op.IsEndOfLine);
				        if (op.Style.HasValue)
				        {
					        otx.SetStyle(op.Style.Value);
				        }
				        if (op.Height.HasValue)
				        { 
					        otx.SetHeight(op.Height.Value);
				        }
				        if (op.Width.HasValue)
				        {
					        otx.SetWidths(op.Width.Value);
				        }
				        if (op.Alignment.HasValue)
				        {
					        otx.SetAlignment(op.Alignment.Value);
				        }

				        break;
			        // New lines and separators carry nothing beyond their type, so only the marker
			        // call is made.
			        case OutputTypes.OutputNewLine:
				        print.NewLine();
				        break;
			        case OutputTypes.OutputSeparator:
				        print.Separator();
				        break;
			        // Image returns the element so that the width ratio, which may be null, can be
			        // set on it.
			        case OutputTypes.OutputImage:
					    print.Image(op.ImageAsString)
						    .SetWidthRatio(op.WidthRatio);
				        break;
		        }
	        }

	        return print;
        }
	}
}
