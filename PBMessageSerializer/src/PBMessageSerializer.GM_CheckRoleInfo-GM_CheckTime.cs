/*
 * Decodes a GM_CheckRoleInfo message from a protobuf-net ProtoReader, and both encodes and decodes
 * a GM_CheckTime message, as private static members of the PBMessageSerializer type model. Each
 * Read method loops over field headers and dispatches on the field number through a chain of
 * nested inequality tests. On first need it creates the target instance and registers it with
 * NoteObject, then stores the decoded value in the member tied to that number. Numbers with no
 * member are kept as extension data on the object. The GM_CheckTime Write appends that data after
 * its two known fields, so its Write and Read form a matching pair. Both readers accept an
 * existing object to merge into, or null to get a new one.
 */
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class PBMessageSerializer : TypeModel
{
	/// <summary>
	/// Reads GM_CheckRoleInfo fields until the reader reports no more headers, then returns the
	/// populated instance. When a non-null object is passed in, members whose fields are absent
	/// from the stream keep their current values and present ones are overwritten, so the call
	/// merges rather than resets. If a field number appears twice, the later occurrence wins
	/// because each branch simply assigns. Fields may arrive in any order, since dispatch is
	/// decided per header rather than by position.
	/// </summary>
	private static PBMessage.GM_CheckRoleInfo Read(PBMessage.GM_CheckRoleInfo @object, ProtoReader source)
	{
		// Holds the field number of the header just read. Every test in the dispatch chain
		// compares against this one value, so each header is classified exactly once per loop
		// pass.
		int num;
		// ReadFieldHeader returns zero or less at the end of the message or group, which ends the
		// loop. Each iteration consumes exactly one field, either through a typed Read call or
		// through AppendExtensionData. Skipping that call in any branch would leave the reader
		// positioned inside the field's payload.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Each test peels off one field number. The else branch of a test handles that number,
			// and the body moves on to the next candidate, so the handlers appear in reverse order
			// further down and field 1 is handled last in the text. For example, num = 3 passes
			// the tests for 1 and 2, fails the test for 3, and lands in the branch that sets
			// profession.
			if (num != 1)
			{
				// Field 2 is the only number in this message read with ReadString. Every other
				// known number uses a numeric reader.
				if (num != 2)
				{
					// Fields 3 through 16 all map to Int32 members and are read with ReadInt32.
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (num != 11)
													{
														if (num != 12)
														{
															if (num != 13)
															{
																if (num != 14)
																{
																	if (num != 15)
																	{
																		if (num != 16)
																		{
																			// The comparison variable changes name from num to
																			// field at this point, but the value is the same
																			// field number. The chain continues unchanged from
																			// 17 onward.
																			int field = num;
																			// Field 17 sets money and field 18 sets gold. These
																			// are the first members in this message filled
																			// through ReadInt64.
																			if (field != 17)
																			{
																				if (field != 18)
																				{
																					if (field != 19)
																					{
																						if (field != 20)
																						{
																							if (field != 21)
																							{
																								if (field != 22)
																								{
																									if (field != 23)
																									{
																										// Fields 24 and 25 return to Int32 reads after the
																										// 64-bit run from 20 to 23. A header in this range
																										// that carries a different wire type is left for the
																										// reader's own checks.
																										if (field != 24)
																										{
																											if (field != 25)
																											{
																												if (field != 26)
																												{
																													// Field numbers jump from 26 to 50 here. Numbers 27
																													// through 49 have no member and fall through to the
																													// extension-data branch at the bottom.
																													if (field != 50)
																													{
																														// Every number from 50 to 104 has a member. All of
																														// them are Int32 reads except 71 (hprecover) and 72
																														// (mprecover), which use ReadSingle.
																														if (field != 51)
																														{
																															if (field != 52)
																															{
																																if (field != 53)
																																{
																																	if (field != 54)
																																	{
																																		if (field != 55)
																																		{
																																			if (field != 56)
																																			{
																																				if (field != 57)
																																				{
																																					if (field != 58)
																																					{
																																						if (field != 59)
																																						{
																																							if (field != 60)
																																							{
																																								if (field != 61)
																																								{
																																									if (field != 62)
																																									{
																																										if (field != 63)
																																										{
																																											if (field != 64)
																																											{
																																												if (field != 65)
																																												{
																																													if (field != 66)
																																													{
																																														if (field != 67)
																																														{
																																															if (field != 68)
																																															{
																																																if (field != 69)
																																																{
																																																	if (field != 70)
																																																	{
																																																		if (field != 71)
																																																		{
																																																			if (field != 72)
																																																			{
																																																				if (field != 73)
																																																				{
																																																					if (field != 74)
																																																					{
																																																						if (field != 75)
																																																						{
																																																							if (field != 76)
																																																							{
																																																								if (field != 77)
																																																								{
																																																									if (field != 78)
																																																									{
																																																										if (field != 79)
																																																										{
																																																											if (field != 80)
																																																											{
																																																												if (field != 81)
																																																												{
																																																													if (field != 82)
																																																													{
																																																														// Fields 75 to 82 alternate in pairs, each pair
																																																														// being a reinforce member followed by a resistance
																																																														// member: ice at 75 and 76, fire at 77 and 78, light
																																																														// at 79 and 80, dark at 81 and 82.
																																																														if (field != 83)
																																																														{
																																																															if (field != 84)
																																																															{
																																																																if (field != 85)
																																																																{
																																																																	if (field != 86)
																																																																	{
																																																																		if (field != 87)
																																																																		{
																																																																			if (field != 88)
																																																																			{
																																																																				if (field != 89)
																																																																				{
																																																																					if (field != 90)
																																																																					{
																																																																						if (field != 91)
																																																																						{
																																																																							if (field != 92)
																																																																							{
																																																																								if (field != 93)
																																																																								{
																																																																									if (field != 94)
																																																																									{
																																																																										if (field != 95)
																																																																										{
																																																																											if (field != 96)
																																																																											{
																																																																												if (field != 97)
																																																																												{
																																																																													if (field != 98)
																																																																													{
																																																																														if (field != 99)
																																																																														{
																																																																															if (field != 100)
																																																																															{
																																																																																if (field != 101)
																																																																																{
																																																																																	if (field != 102)
																																																																																	{
																																																																																		if (field != 103)
																																																																																		{
																																																																																			// 104 is the highest number with a member. Any
																																																																																			// header that fails every test lands in the
																																																																																			// extension-data branch inside this test, whether
																																																																																			// its number is 27 to 49 or above 104.
																																																																																			if (field != 104)
																																																																																			{
																																																																																				// Every branch creates the instance lazily before
																																																																																				// touching it. When a caller passes null and the
																																																																																				// first field is unknown, the extension data still
																																																																																				// has an object to attach to.
																																																																																				if (@object == null)
																																																																																				{
																																																																																					// The parameterless constructor is used. Members
																																																																																					// whose fields never appear in the stream keep
																																																																																					// whatever values this constructor leaves.
																																																																																					@object = new PBMessage.GM_CheckRoleInfo();
																																																																																					// NoteObject registers the new instance with the
																																																																																					// reader as soon as it exists. This happens before
																																																																																					// any field is read into it, so the object is known
																																																																																					// to the reader while the rest of the message is
																																																																																					// still being parsed.
																																																																																					ProtoReader.NoteObject((object)@object, source);
																																																																																				}
																																																																																				// Unknown field numbers are kept as raw bytes on the
																																																																																				// IExtensible object. A matching writer can then
																																																																																				// emit them again, so a newer sender's fields
																																																																																				// survive a round trip through this reader.
																																																																																				source.AppendExtensionData((IExtensible)@object);
																																																																																			}
																																																																																			else
																																																																																			{
																																																																																				// The same create-and-register block is repeated in
																																																																																				// every branch and once more after the loop. A
																																																																																				// change to how instances are built must be made in
																																																																																				// each copy, or objects whose first field differs
																																																																																				// would be set up differently.
																																																																																				if (@object == null)
																																																																																				{
																																																																																					@object = new PBMessage.GM_CheckRoleInfo();
																																																																																					ProtoReader.NoteObject((object)@object, source);
																																																																																				}
																																																																																				// Field 104 is read as a 32-bit varint into
																																																																																				// accountid. A value that does not fit in Int32 on
																																																																																				// the wire makes ReadInt32 fail rather than wrap.
																																																																																				int value = source.ReadInt32();
																																																																																				// Field 104 is the last handled number. Assigning
																																																																																				// here replaces any accountid taken from an earlier
																																																																																				// field 104 or held by a passed-in object.
																																																																																				@object.accountid = value;
																																																																																			}
																																																																																		}
																																																																																		else
																																																																																		{
																																																																																			if (@object == null)
																																																																																			{
																																																																																				@object = new PBMessage.GM_CheckRoleInfo();
																																																																																				ProtoReader.NoteObject((object)@object, source);
																																																																																			}
																																																																																			// Field 103 lands here and sets ignoremagattack.
																																																																																			// Together with 102 it forms the last Int32 pair
																																																																																			// before accountid at 104.
																																																																																			int value = source.ReadInt32();
																																																																																			@object.ignoremagattack = value;
																																																																																		}
																																																																																	}
																																																																																	else
																																																																																	{
																																																																																		if (@object == null)
																																																																																		{
																																																																																			@object = new PBMessage.GM_CheckRoleInfo();
																																																																																			ProtoReader.NoteObject((object)@object, source);
																																																																																		}
																																																																																		// Field 102 sets ignorephyattack. As in every
																																																																																		// branch, a second field 102 in the same stream
																																																																																		// replaces the first value.
																																																																																		int value = source.ReadInt32();
																																																																																		@object.ignorephyattack = value;
																																																																																	}
																																																																																}
																																																																																else
																																																																																{
																																																																																	if (@object == null)
																																																																																	{
																																																																																		@object = new PBMessage.GM_CheckRoleInfo();
																																																																																		ProtoReader.NoteObject((object)@object, source);
																																																																																	}
																																																																																	// Field 101 sets dreadresistance. Fields 85 through
																																																																																	// 101 form one unbroken run of resistance members,
																																																																																	// each read as Int32.
																																																																																	int value = source.ReadInt32();
																																																																																	@object.dreadresistance = value;
																																																																																}
																																																																															}
																																																																															else
																																																																															{
																																																																																if (@object == null)
																																																																																{
																																																																																	@object = new PBMessage.GM_CheckRoleInfo();
																																																																																	ProtoReader.NoteObject((object)@object, source);
																																																																																}
																																																																																// Field 100 sets silentresistance. With a passed-in
																																																																																// object, this branch is the only place Read changes
																																																																																// that member.
																																																																																int value = source.ReadInt32();
																																																																																@object.silentresistance = value;
																																																																															}
																																																																														}
																																																																														else
																																																																														{
																																																																															if (@object == null)
																																																																															{
																																																																																@object = new PBMessage.GM_CheckRoleInfo();
																																																																																ProtoReader.NoteObject((object)@object, source);
																																																																															}
																																																																															// Field 99 sets sunderresistance, using the same
																																																																															// Int32 path as its neighbours in the resistance
																																																																															// run.
																																																																															int value = source.ReadInt32();
																																																																															@object.sunderresistance = value;
																																																																														}
																																																																													}
																																																																													else
																																																																													{
																																																																														if (@object == null)
																																																																														{
																																																																															@object = new PBMessage.GM_CheckRoleInfo();
																																																																															ProtoReader.NoteObject((object)@object, source);
																																																																														}
																																																																														// Field 98 sets disarmresistance. The value is
																																																																														// stored as read, with no range check in this
																																																																														// method.
																																																																														int value = source.ReadInt32();
																																																																														@object.disarmresistance = value;
																																																																													}
																																																																												}
																																																																												else
																																																																												{
																																																																													if (@object == null)
																																																																													{
																																																																														@object = new PBMessage.GM_CheckRoleInfo();
																																																																														ProtoReader.NoteObject((object)@object, source);
																																																																													}
																																																																													// Field 97 sets curseresistance. A negative value is
																																																																													// stored unchanged, because no branch filters by
																																																																													// sign.
																																																																													int value = source.ReadInt32();
																																																																													@object.curseresistance = value;
																																																																												}
																																																																											}
																																																																											else
																																																																											{
																																																																												if (@object == null)
																																																																												{
																																																																													@object = new PBMessage.GM_CheckRoleInfo();
																																																																													ProtoReader.NoteObject((object)@object, source);
																																																																												}
																																																																												// Field 96 sets chaosresistance. Its branch sits
																																																																												// between curseresistance at 97 and slowresistance
																																																																												// at 95.
																																																																												int value = source.ReadInt32();
																																																																												@object.chaosresistance = value;
																																																																											}
																																																																										}
																																																																										else
																																																																										{
																																																																											if (@object == null)
																																																																											{
																																																																												@object = new PBMessage.GM_CheckRoleInfo();
																																																																												ProtoReader.NoteObject((object)@object, source);
																																																																											}
																																																																											// Field 95 sets slowresistance, read as Int32 like
																																																																											// the rest of the 85 to 101 run.
																																																																											int value = source.ReadInt32();
																																																																											@object.slowresistance = value;
																																																																										}
																																																																									}
																																																																									else
																																																																									{
																																																																										if (@object == null)
																																																																										{
																																																																											@object = new PBMessage.GM_CheckRoleInfo();
																																																																											ProtoReader.NoteObject((object)@object, source);
																																																																										}
																																																																										// Field 94 sets sensresistance. If the field is
																																																																										// absent, the member keeps its constructor or
																																																																										// caller-supplied value.
																																																																										int value = source.ReadInt32();
																																																																										@object.sensresistance = value;
																																																																									}
																																																																								}
																																																																								else
																																																																								{
																																																																									if (@object == null)
																																																																									{
																																																																										@object = new PBMessage.GM_CheckRoleInfo();
																																																																										ProtoReader.NoteObject((object)@object, source);
																																																																									}
																																																																									// Field 93 sets petriresistance. Repeated
																																																																									// occurrences overwrite each other, so only the last
																																																																									// one survives.
																																																																									int value = source.ReadInt32();
																																																																									@object.petriresistance = value;
																																																																								}
																																																																							}
																																																																							else
																																																																							{
																																																																								if (@object == null)
																																																																								{
																																																																									@object = new PBMessage.GM_CheckRoleInfo();
																																																																									ProtoReader.NoteObject((object)@object, source);
																																																																								}
																																																																								// Field 92 sets sleepresistance through the shared
																																																																								// Int32 path.
																																																																								int value = source.ReadInt32();
																																																																								@object.sleepresistance = value;
																																																																							}
																																																																						}
																																																																						else
																																																																						{
																																																																							if (@object == null)
																																																																							{
																																																																								@object = new PBMessage.GM_CheckRoleInfo();
																																																																								ProtoReader.NoteObject((object)@object, source);
																																																																							}
																																																																							// Field 91 sets tieresistance. The lazy creation
																																																																							// just above guarantees @object is non-null before
																																																																							// this assignment.
																																																																							int value = source.ReadInt32();
																																																																							@object.tieresistance = value;
																																																																						}
																																																																					}
																																																																					else
																																																																					{
																																																																						if (@object == null)
																																																																						{
																																																																							@object = new PBMessage.GM_CheckRoleInfo();
																																																																							ProtoReader.NoteObject((object)@object, source);
																																																																						}
																																																																						// Field 90 sets vertigoresistance. It is read with
																																																																						// ReadInt32 and assigned directly.
																																																																						int value = source.ReadInt32();
																																																																						@object.vertigoresistance = value;
																																																																					}
																																																																				}
																																																																				else
																																																																				{
																																																																					if (@object == null)
																																																																					{
																																																																						@object = new PBMessage.GM_CheckRoleInfo();
																																																																						ProtoReader.NoteObject((object)@object, source);
																																																																					}
																																																																					// Field 89 sets frozenresistance, one of the run of
																																																																					// resistance members that ends at 101.
																																																																					int value = source.ReadInt32();
																																																																					@object.frozenresistance = value;
																																																																				}
																																																																			}
																																																																			else
																																																																			{
																																																																				if (@object == null)
																																																																				{
																																																																					@object = new PBMessage.GM_CheckRoleInfo();
																																																																					ProtoReader.NoteObject((object)@object, source);
																																																																				}
																																																																				// Field 88 sets scorchresistance. No other member is
																																																																				// touched by this branch.
																																																																				int value = source.ReadInt32();
																																																																				@object.scorchresistance = value;
																																																																			}
																																																																		}
																																																																		else
																																																																		{
																																																																			if (@object == null)
																																																																			{
																																																																				@object = new PBMessage.GM_CheckRoleInfo();
																																																																				ProtoReader.NoteObject((object)@object, source);
																																																																			}
																																																																			// Field 87 sets elecresistance. The value is stored
																																																																			// exactly as ReadInt32 returns it.
																																																																			int value = source.ReadInt32();
																																																																			@object.elecresistance = value;
																																																																		}
																																																																	}
																																																																	else
																																																																	{
																																																																		if (@object == null)
																																																																		{
																																																																			@object = new PBMessage.GM_CheckRoleInfo();
																																																																			ProtoReader.NoteObject((object)@object, source);
																																																																		}
																																																																		// Field 86 sets intoxresistance, the second number
																																																																		// in the resistance run that starts at 85.
																																																																		int value = source.ReadInt32();
																																																																		@object.intoxresistance = value;
																																																																	}
																																																																}
																																																																else
																																																																{
																																																																	if (@object == null)
																																																																	{
																																																																		@object = new PBMessage.GM_CheckRoleInfo();
																																																																		ProtoReader.NoteObject((object)@object, source);
																																																																	}
																																																																	// Field 85 sets bleedresistance. It opens the
																																																																	// unbroken block of resistance members running to
																																																																	// 101.
																																																																	int value = source.ReadInt32();
																																																																	@object.bleedresistance = value;
																																																																}
																																																															}
																																																															else
																																																															{
																																																																if (@object == null)
																																																																{
																																																																	@object = new PBMessage.GM_CheckRoleInfo();
																																																																	ProtoReader.NoteObject((object)@object, source);
																																																																}
																																																																// Field 84 sets superrigidity. It is distinct from
																																																																// rigidity, which field 74 fills.
																																																																int value = source.ReadInt32();
																																																																@object.superrigidity = value;
																																																															}
																																																														}
																																																														else
																																																														{
																																																															if (@object == null)
																																																															{
																																																																@object = new PBMessage.GM_CheckRoleInfo();
																																																																ProtoReader.NoteObject((object)@object, source);
																																																															}
																																																															// Field 83 sets carryweight, the only member between
																																																															// the dark pair at 81 and 82 and superrigidity at
																																																															// 84.
																																																															int value = source.ReadInt32();
																																																															@object.carryweight = value;
																																																														}
																																																													}
																																																													else
																																																													{
																																																														if (@object == null)
																																																														{
																																																															@object = new PBMessage.GM_CheckRoleInfo();
																																																															ProtoReader.NoteObject((object)@object, source);
																																																														}
																																																														// Field 82 sets darkresistance, the second member of
																																																														// the dark pair.
																																																														int value = source.ReadInt32();
																																																														@object.darkresistance = value;
																																																													}
																																																												}
																																																												else
																																																												{
																																																													if (@object == null)
																																																													{
																																																														@object = new PBMessage.GM_CheckRoleInfo();
																																																														ProtoReader.NoteObject((object)@object, source);
																																																													}
																																																													// Field 81 sets darkreinforce, the first member of
																																																													// the dark pair.
																																																													int value = source.ReadInt32();
																																																													@object.darkreinforce = value;
																																																												}
																																																											}
																																																											else
																																																											{
																																																												if (@object == null)
																																																												{
																																																													@object = new PBMessage.GM_CheckRoleInfo();
																																																													ProtoReader.NoteObject((object)@object, source);
																																																												}
																																																												// Field 80 sets lightresistance, the second member
																																																												// of the light pair.
																																																												int value = source.ReadInt32();
																																																												@object.lightresistance = value;
																																																											}
																																																										}
																																																										else
																																																										{
																																																											if (@object == null)
																																																											{
																																																												@object = new PBMessage.GM_CheckRoleInfo();
																																																												ProtoReader.NoteObject((object)@object, source);
																																																											}
																																																											// Field 79 sets lightreinforce, the first member of
																																																											// the light pair.
																																																											int value = source.ReadInt32();
																																																											@object.lightreinforce = value;
																																																										}
																																																									}
																																																									else
																																																									{
																																																										if (@object == null)
																																																										{
																																																											@object = new PBMessage.GM_CheckRoleInfo();
																																																											ProtoReader.NoteObject((object)@object, source);
																																																										}
																																																										// Field 78 sets fireresistance, the second member of
																																																										// the fire pair.
																																																										int value = source.ReadInt32();
																																																										@object.fireresistance = value;
																																																									}
																																																								}
																																																								else
																																																								{
																																																									if (@object == null)
																																																									{
																																																										@object = new PBMessage.GM_CheckRoleInfo();
																																																										ProtoReader.NoteObject((object)@object, source);
																																																									}
																																																									// Field 77 sets firereinforce, the first member of
																																																									// the fire pair.
																																																									int value = source.ReadInt32();
																																																									@object.firereinforce = value;
																																																								}
																																																							}
																																																							else
																																																							{
																																																								if (@object == null)
																																																								{
																																																									@object = new PBMessage.GM_CheckRoleInfo();
																																																									ProtoReader.NoteObject((object)@object, source);
																																																								}
																																																								// Field 76 sets iceresistance, the second member of
																																																								// the ice pair.
																																																								int value = source.ReadInt32();
																																																								@object.iceresistance = value;
																																																							}
																																																						}
																																																						else
																																																						{
																																																							if (@object == null)
																																																							{
																																																								@object = new PBMessage.GM_CheckRoleInfo();
																																																								ProtoReader.NoteObject((object)@object, source);
																																																							}
																																																							// Field 75 sets icereinforce. It opens the
																																																							// alternating reinforce and resistance block that
																																																							// ends at 82.
																																																							int value = source.ReadInt32();
																																																							@object.icereinforce = value;
																																																						}
																																																					}
																																																					else
																																																					{
																																																						if (@object == null)
																																																						{
																																																							@object = new PBMessage.GM_CheckRoleInfo();
																																																							ProtoReader.NoteObject((object)@object, source);
																																																						}
																																																						// Field 74 sets rigidity as Int32. Field 84 holds
																																																						// the separate superrigidity member.
																																																						int value = source.ReadInt32();
																																																						@object.rigidity = value;
																																																					}
																																																				}
																																																				else
																																																				{
																																																					if (@object == null)
																																																					{
																																																						@object = new PBMessage.GM_CheckRoleInfo();
																																																						ProtoReader.NoteObject((object)@object, source);
																																																					}
																																																					// Field 73 sets spasticity. It is the first Int32
																																																					// field after the two float fields at 71 and 72.
																																																					int value = source.ReadInt32();
																																																					@object.spasticity = value;
																																																				}
																																																			}
																																																			else
																																																			{
																																																				if (@object == null)
																																																				{
																																																					@object = new PBMessage.GM_CheckRoleInfo();
																																																					ProtoReader.NoteObject((object)@object, source);
																																																				}
																																																				// Fields 54 and 53 (mprecover and hprecover) are the
																																																				// only floating-point members. They use ReadSingle,
																																																				// so the sender must encode them as 32-bit floats,
																																																				// not as varints.
																																																				float value = source.ReadSingle();
																																																				// This branch handles field 72. The float from
																																																				// ReadSingle is stored in mprecover without
																																																				// conversion.
																																																				@object.mprecover = value;
																																																			}
																																																		}
																																																		else
																																																		{
																																																			if (@object == null)
																																																			{
																																																				@object = new PBMessage.GM_CheckRoleInfo();
																																																				ProtoReader.NoteObject((object)@object, source);
																																																			}
																																																			// Field 71 sets hprecover as a float. It is
																																																			// unrelated to hprecovernow at field 7, which is an
																																																			// Int32.
																																																			float value = source.ReadSingle();
																																																			@object.hprecover = value;
																																																		}
																																																	}
																																																	else
																																																	{
																																																		if (@object == null)
																																																		{
																																																			@object = new PBMessage.GM_CheckRoleInfo();
																																																			ProtoReader.NoteObject((object)@object, source);
																																																		}
																																																		// Field 70 sets magresistance. It is the last Int32
																																																		// field before the float pair at 71 and 72.
																																																		int value = source.ReadInt32();
																																																		@object.magresistance = value;
																																																	}
																																																}
																																																else
																																																{
																																																	if (@object == null)
																																																	{
																																																		@object = new PBMessage.GM_CheckRoleInfo();
																																																		ProtoReader.NoteObject((object)@object, source);
																																																	}
																																																	// Field 69 sets townmovespeed. It is separate from
																																																	// copymovespeed at 68, so each keeps its own value.
																																																	int value = source.ReadInt32();
																																																	@object.townmovespeed = value;
																																																}
																																															}
																																															else
																																															{
																																																if (@object == null)
																																																{
																																																	@object = new PBMessage.GM_CheckRoleInfo();
																																																	ProtoReader.NoteObject((object)@object, source);
																																																}
																																																// Field 68 sets copymovespeed as Int32.
																																																int value = source.ReadInt32();
																																																@object.copymovespeed = value;
																																															}
																																														}
																																														else
																																														{
																																															if (@object == null)
																																															{
																																																@object = new PBMessage.GM_CheckRoleInfo();
																																																ProtoReader.NoteObject((object)@object, source);
																																															}
																																															// Field 67 sets castspeed, right after attspeed at
																																															// 66.
																																															int value = source.ReadInt32();
																																															@object.castspeed = value;
																																														}
																																													}
																																													else
																																													{
																																														if (@object == null)
																																														{
																																															@object = new PBMessage.GM_CheckRoleInfo();
																																															ProtoReader.NoteObject((object)@object, source);
																																														}
																																														// Field 66 sets attspeed. Like every member here, it
																																														// stays untouched when the stream omits it.
																																														int value = source.ReadInt32();
																																														@object.attspeed = value;
																																													}
																																												}
																																												else
																																												{
																																													if (@object == null)
																																													{
																																														@object = new PBMessage.GM_CheckRoleInfo();
																																														ProtoReader.NoteObject((object)@object, source);
																																													}
																																													// Field 65 sets blocking. It follows hit at 63 and
																																													// dodge at 64.
																																													int value = source.ReadInt32();
																																													@object.blocking = value;
																																												}
																																											}
																																											else
																																											{
																																												if (@object == null)
																																												{
																																													@object = new PBMessage.GM_CheckRoleInfo();
																																													ProtoReader.NoteObject((object)@object, source);
																																												}
																																												// Field 64 sets dodge as Int32.
																																												int value = source.ReadInt32();
																																												@object.dodge = value;
																																											}
																																										}
																																										else
																																										{
																																											if (@object == null)
																																											{
																																												@object = new PBMessage.GM_CheckRoleInfo();
																																												ProtoReader.NoteObject((object)@object, source);
																																											}
																																											// Field 63 sets hit. A later header with the same
																																											// number in the same message replaces this value.
																																											int value = source.ReadInt32();
																																											@object.hit = value;
																																										}
																																									}
																																									else
																																									{
																																										if (@object == null)
																																										{
																																											@object = new PBMessage.GM_CheckRoleInfo();
																																											ProtoReader.NoteObject((object)@object, source);
																																										}
																																										// Field 62 sets magcritical, the magic counterpart
																																										// in the critical pair whose physical member is at
																																										// 61.
																																										int value = source.ReadInt32();
																																										@object.magcritical = value;
																																									}
																																								}
																																								else
																																								{
																																									if (@object == null)
																																									{
																																										@object = new PBMessage.GM_CheckRoleInfo();
																																										ProtoReader.NoteObject((object)@object, source);
																																									}
																																									// Field 61 sets phycritical, the first member of the
																																									// critical pair.
																																									int value = source.ReadInt32();
																																									@object.phycritical = value;
																																								}
																																							}
																																							else
																																							{
																																								if (@object == null)
																																								{
																																									@object = new PBMessage.GM_CheckRoleInfo();
																																									ProtoReader.NoteObject((object)@object, source);
																																								}
																																								// Field 60 sets magdefense, the second member of the
																																								// defense pair.
																																								int value = source.ReadInt32();
																																								@object.magdefense = value;
																																							}
																																						}
																																						else
																																						{
																																							if (@object == null)
																																							{
																																								@object = new PBMessage.GM_CheckRoleInfo();
																																								ProtoReader.NoteObject((object)@object, source);
																																							}
																																							// Field 59 sets phydefense, the first member of the
																																							// defense pair that ends at 60.
																																							int value = source.ReadInt32();
																																							@object.phydefense = value;
																																						}
																																					}
																																					else
																																					{
																																						if (@object == null)
																																						{
																																							@object = new PBMessage.GM_CheckRoleInfo();
																																							ProtoReader.NoteObject((object)@object, source);
																																						}
																																						// Field 58 sets indattack. It follows the physical
																																						// and magic attack members at 56 and 57.
																																						int value = source.ReadInt32();
																																						@object.indattack = value;
																																					}
																																				}
																																				else
																																				{
																																					if (@object == null)
																																					{
																																						@object = new PBMessage.GM_CheckRoleInfo();
																																						ProtoReader.NoteObject((object)@object, source);
																																					}
																																					// Field 57 sets magattack. Fields 102 and 103 are
																																					// different members with related names, filled by
																																					// their own branches.
																																					int value = source.ReadInt32();
																																					@object.magattack = value;
																																				}
																																			}
																																			else
																																			{
																																				if (@object == null)
																																				{
																																					@object = new PBMessage.GM_CheckRoleInfo();
																																					ProtoReader.NoteObject((object)@object, source);
																																				}
																																				// Field 56 sets phyattack as Int32.
																																				int value = source.ReadInt32();
																																				@object.phyattack = value;
																																			}
																																		}
																																		else
																																		{
																																			if (@object == null)
																																			{
																																				@object = new PBMessage.GM_CheckRoleInfo();
																																				ProtoReader.NoteObject((object)@object, source);
																																			}
																																			// Field 55 sets spirit. It is the last of the four
																																			// members at 52 to 55.
																																			int value = source.ReadInt32();
																																			@object.spirit = value;
																																		}
																																	}
																																	else
																																	{
																																		if (@object == null)
																																		{
																																			@object = new PBMessage.GM_CheckRoleInfo();
																																			ProtoReader.NoteObject((object)@object, source);
																																		}
																																		// Field 54 sets stamina as an Int32.
																																		int value = source.ReadInt32();
																																		@object.stamina = value;
																																	}
																																}
																																else
																																{
																																	if (@object == null)
																																	{
																																		@object = new PBMessage.GM_CheckRoleInfo();
																																		ProtoReader.NoteObject((object)@object, source);
																																	}
																																	// Field 53 sets intellect as an Int32.
																																	int value = source.ReadInt32();
																																	@object.intellect = value;
																																}
																															}
																															else
																															{
																																if (@object == null)
																																{
																																	@object = new PBMessage.GM_CheckRoleInfo();
																																	ProtoReader.NoteObject((object)@object, source);
																																}
																																// Field 52 sets strength. It opens the group of four
																																// members that runs to 55.
																																int value = source.ReadInt32();
																																@object.strength = value;
																															}
																														}
																														else
																														{
																															if (@object == null)
																															{
																																@object = new PBMessage.GM_CheckRoleInfo();
																																ProtoReader.NoteObject((object)@object, source);
																															}
																															// Field 51 sets mp. It is separate from mpfull at 8
																															// and mpnow at 9.
																															int value = source.ReadInt32();
																															@object.mp = value;
																														}
																													}
																													else
																													{
																														if (@object == null)
																														{
																															@object = new PBMessage.GM_CheckRoleInfo();
																															ProtoReader.NoteObject((object)@object, source);
																														}
																														// Field 50 sets hp. It is the first number after the
																														// gap from 27 to 49, and is separate from hpfull at
																														// 5 and hpnow at 6.
																														int value = source.ReadInt32();
																														@object.hp = value;
																													}
																												}
																												else
																												{
																													if (@object == null)
																													{
																														@object = new PBMessage.GM_CheckRoleInfo();
																														ProtoReader.NoteObject((object)@object, source);
																													}
																													// Field 26 sets totalgrade. It is the highest number
																													// below the gap, so field 27 already goes to
																													// extension data.
																													int value = source.ReadInt32();
																													@object.totalgrade = value;
																												}
																											}
																											else
																											{
																												if (@object == null)
																												{
																													@object = new PBMessage.GM_CheckRoleInfo();
																													ProtoReader.NoteObject((object)@object, source);
																												}
																												// Field 25 sets gang_rich as Int32.
																												int value = source.ReadInt32();
																												@object.gang_rich = value;
																											}
																										}
																										else
																										{
																											if (@object == null)
																											{
																												@object = new PBMessage.GM_CheckRoleInfo();
																												ProtoReader.NoteObject((object)@object, source);
																											}
																											// Field 24 sets pet_bag_grid. It is an Int32, unlike
																											// the 64-bit pet at field 23.
																											int value = source.ReadInt32();
																											@object.pet_bag_grid = value;
																										}
																									}
																									else
																									{
																										if (@object == null)
																										{
																											@object = new PBMessage.GM_CheckRoleInfo();
																											ProtoReader.NoteObject((object)@object, source);
																										}
																										// Fields 20 to 23 (pet, system_mail_time,
																										// last_login_time, exp) and 17 to 18 (gold, money)
																										// are read as Int64. Field 19, score, sits between
																										// them but stays Int32. Changing any of these reads
																										// to a different width would misread values that
																										// need the wider range.
																										long value = source.ReadInt64();
																										// Field 23 stores a long into pet. It is the last of
																										// the 64-bit run that starts at 20.
																										@object.pet = value;
																									}
																								}
																								else
																								{
																									if (@object == null)
																									{
																										@object = new PBMessage.GM_CheckRoleInfo();
																										ProtoReader.NoteObject((object)@object, source);
																									}
																									// Field 22 sets system_mail_time from a 64-bit read.
																									long value = source.ReadInt64();
																									@object.system_mail_time = value;
																								}
																							}
																							else
																							{
																								if (@object == null)
																								{
																									@object = new PBMessage.GM_CheckRoleInfo();
																									ProtoReader.NoteObject((object)@object, source);
																								}
																								// Field 21 sets last_login_time from a 64-bit read.
																								long value = source.ReadInt64();
																								@object.last_login_time = value;
																							}
																						}
																						else
																						{
																							if (@object == null)
																							{
																								@object = new PBMessage.GM_CheckRoleInfo();
																								ProtoReader.NoteObject((object)@object, source);
																							}
																							// Field 20 sets exp, the first field of the 64-bit
																							// run after the 32-bit score at 19.
																							long value = source.ReadInt64();
																							@object.exp = value;
																						}
																					}
																					else
																					{
																						if (@object == null)
																						{
																							@object = new PBMessage.GM_CheckRoleInfo();
																							ProtoReader.NoteObject((object)@object, source);
																						}
																						// Field 19 sets score with ReadInt32. It is the one
																						// 32-bit field between the Int64 pairs at 17 and 18
																						// and at 20 to 23.
																						int value = source.ReadInt32();
																						@object.score = value;
																					}
																				}
																				else
																				{
																					if (@object == null)
																					{
																						@object = new PBMessage.GM_CheckRoleInfo();
																						ProtoReader.NoteObject((object)@object, source);
																					}
																					// Field 18 sets gold through ReadInt64.
																					long value = source.ReadInt64();
																					@object.gold = value;
																				}
																			}
																			else
																			{
																				if (@object == null)
																				{
																					@object = new PBMessage.GM_CheckRoleInfo();
																					ProtoReader.NoteObject((object)@object, source);
																				}
																				// Field 17 sets money through ReadInt64. It is the
																				// first field number compared against the renamed
																				// variable field.
																				long value = source.ReadInt64();
																				@object.money = value;
																			}
																		}
																		else
																		{
																			if (@object == null)
																			{
																				@object = new PBMessage.GM_CheckRoleInfo();
																				ProtoReader.NoteObject((object)@object, source);
																			}
																			// Field 16 sets statuelevel. It is the last number
																			// tested against num before the variable changes
																			// name.
																			int value = source.ReadInt32();
																			@object.statuelevel = value;
																		}
																	}
																	else
																	{
																		if (@object == null)
																		{
																			@object = new PBMessage.GM_CheckRoleInfo();
																			ProtoReader.NoteObject((object)@object, source);
																		}
																		// Field 15 sets fightvalue as Int32.
																		int value = source.ReadInt32();
																		@object.fightvalue = value;
																	}
																}
																else
																{
																	if (@object == null)
																	{
																		@object = new PBMessage.GM_CheckRoleInfo();
																		ProtoReader.NoteObject((object)@object, source);
																	}
																	// Field 14 sets accomplishment as Int32.
																	int value = source.ReadInt32();
																	@object.accomplishment = value;
																}
															}
															else
															{
																if (@object == null)
																{
																	@object = new PBMessage.GM_CheckRoleInfo();
																	ProtoReader.NoteObject((object)@object, source);
																}
																// Field 13 sets prestige as Int32.
																int value = source.ReadInt32();
																@object.prestige = value;
															}
														}
														else
														{
															if (@object == null)
															{
																@object = new PBMessage.GM_CheckRoleInfo();
																ProtoReader.NoteObject((object)@object, source);
															}
															// Field 12 sets honourvalue as Int32.
															int value = source.ReadInt32();
															@object.honourvalue = value;
														}
													}
													else
													{
														if (@object == null)
														{
															@object = new PBMessage.GM_CheckRoleInfo();
															ProtoReader.NoteObject((object)@object, source);
														}
														// Field 11 sets tiredvalue as Int32.
														int value = source.ReadInt32();
														@object.tiredvalue = value;
													}
												}
												else
												{
													if (@object == null)
													{
														@object = new PBMessage.GM_CheckRoleInfo();
														ProtoReader.NoteObject((object)@object, source);
													}
													// Field 10 sets mprecovernow as an Int32. Field 72,
													// mprecover, is a separate member read as a float.
													int value = source.ReadInt32();
													@object.mprecovernow = value;
												}
											}
											else
											{
												if (@object == null)
												{
													@object = new PBMessage.GM_CheckRoleInfo();
													ProtoReader.NoteObject((object)@object, source);
												}
												// Field 9 sets mpnow. Fields 8 to 10 mirror the hp
												// group at 5 to 7 in the same order: full, now,
												// recover now.
												int value = source.ReadInt32();
												@object.mpnow = value;
											}
										}
										else
										{
											if (@object == null)
											{
												@object = new PBMessage.GM_CheckRoleInfo();
												ProtoReader.NoteObject((object)@object, source);
											}
											// Field 8 sets mpfull. It opens the mp group that runs
											// to 10.
											int value = source.ReadInt32();
											@object.mpfull = value;
										}
									}
									else
									{
										if (@object == null)
										{
											@object = new PBMessage.GM_CheckRoleInfo();
											ProtoReader.NoteObject((object)@object, source);
										}
										// Field 7 sets hprecovernow as an Int32. It is independent
										// of the float hprecover at field 71.
										int value = source.ReadInt32();
										@object.hprecovernow = value;
									}
								}
								else
								{
									if (@object == null)
									{
										@object = new PBMessage.GM_CheckRoleInfo();
										ProtoReader.NoteObject((object)@object, source);
									}
									// Field 6 sets hpnow. Nothing in this method relates it to
									// hpfull, so values are stored as sent.
									int value = source.ReadInt32();
									@object.hpnow = value;
								}
							}
							else
							{
								if (@object == null)
								{
									@object = new PBMessage.GM_CheckRoleInfo();
									ProtoReader.NoteObject((object)@object, source);
								}
								// Field 5 sets hpfull. It opens the hp group that runs to 7.
								int value = source.ReadInt32();
								@object.hpfull = value;
							}
						}
						else
						{
							if (@object == null)
							{
								@object = new PBMessage.GM_CheckRoleInfo();
								ProtoReader.NoteObject((object)@object, source);
							}
							// Field 4 sets level as Int32.
							int value = source.ReadInt32();
							@object.level = value;
						}
					}
					else
					{
						if (@object == null)
						{
							@object = new PBMessage.GM_CheckRoleInfo();
							ProtoReader.NoteObject((object)@object, source);
						}
						// Field 3 sets profession. This is the branch reached in the num = 3 trace
						// at the top of the chain.
						int value = source.ReadInt32();
						@object.profession = value;
					}
				}
				else
				{
					if (@object == null)
					{
						@object = new PBMessage.GM_CheckRoleInfo();
						ProtoReader.NoteObject((object)@object, source);
					}
					// The name is assigned only when ReadString returns non-null. A null result
					// leaves any name the passed-in object already held.
					string text = source.ReadString();
					if (text != null)
					{
						// A non-null result replaces the name entirely. A second field 2 in the
						// same stream therefore leaves only the last string.
						@object.name = text;
					}
				}
			}
			else
			{
				if (@object == null)
				{
					@object = new PBMessage.GM_CheckRoleInfo();
					ProtoReader.NoteObject((object)@object, source);
				}
				// Field 1 sets id. Its handler is the outermost else, so it is the only number
				// settled by the very first test.
				int value = source.ReadInt32();
				@object.id = value;
			}
		}
		// An empty message, where the loop never runs, still yields a registered default instance
		// rather than null. A caller can therefore always use the result directly.
		if (@object == null)
		{
			@object = new PBMessage.GM_CheckRoleInfo();
			ProtoReader.NoteObject((object)@object, source);
		}
		// The returned reference is the caller's instance when one was given, otherwise the
		// instance created during the loop or just above.
		return @object;
	}
	/// <summary>
	/// Writes a GM_CheckTime as field 1 (timet) and then field 2 (nowtick), both as Int64 varints,
	/// followed by any preserved extension data. Both fields are always written, even when zero. A
	/// reader therefore always sees both numbers, and every message carries at least their headers.
	/// </summary>
	private static void Write(PBMessage.GM_CheckTime @object, ProtoWriter dest)
	{
		// Only the exact GM_CheckTime type is serialised here. A derived instance is rejected
		// because its extra members would be silently lost by this fixed field list.
		if (@object.GetType() != typeof(PBMessage.GM_CheckTime))
		{
			// A null @object fails at GetType before this check, so callers must pass an instance.
			// ThrowUnexpectedSubtype receives both the expected and the actual type, and its error
			// is what stops a derived instance from being written.
			TypeModel.ThrowUnexpectedSubtype(typeof(PBMessage.GM_CheckTime), @object.GetType());
		}
		// timet is written first under field number 1, the number the Read method below maps to
		// timet. The header for field 1 with the varint wire type is (1 << 3) | 0 = 8, a single
		// byte.
		long timet = @object.timet;
		// The wire type must match the read side. Read uses ReadInt64 for both fields, which
		// expects Varint, so changing the type here would break decoding.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		// A negative Int64 encoded as a varint takes ten bytes. For example, timet = -1 costs ten
		// bytes plus the one-byte header.
		ProtoWriter.WriteInt64(timet, dest);
		// nowtick follows timet, so the encoded fields are in ascending number order. The reader
		// does not depend on this order, but it keeps the output stable.
		long nowtick = @object.nowtick;
		// The header for field 2 as a varint is (2 << 3) | 0 = 16, one byte. With nowtick = 300,
		// the value takes two varint bytes, so the whole field is three bytes.
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		// With the Variant header, the value is encoded from its plain two's-complement form
		// rather than a zigzag form. ReadInt64 on the read side decodes it the same way.
		ProtoWriter.WriteInt64(nowtick, dest);
		// The retained unknown fields are appended after the known ones. Fields that were
		// collected by Read are written back out unchanged, so a relay does not strip data it does
		// not understand.
		ProtoWriter.AppendExtensionData((IExtensible)@object, dest);
	}
	/// <summary>
	/// Reads a GM_CheckTime: field 1 fills timet, field 2 fills nowtick, both through ReadInt64,
	/// and any other number is kept as extension data. It is the counterpart of the Write above, so
	/// that output reads back into the same timet and nowtick. A passed-in object keeps any member
	/// whose field is absent.
	/// </summary>
	private static PBMessage.GM_CheckTime Read(PBMessage.GM_CheckTime @object, ProtoReader source)
	{
		// Same loop shape as the GM_CheckRoleInfo reader, but with only two known numbers to test.
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// num = 1 skips to the final else and sets timet, and num = 2 reaches the inner else
			// and sets nowtick. Any other number, for example num = 3, fails both tests and is
			// stored as extension data.
			if (num != 1)
			{
				if (num != 2)
				{
					// Creating the object before AppendExtensionData gives the unknown bytes an
					// IExtensible target even when this is the first field in the stream.
					if (@object == null)
					{
						@object = new PBMessage.GM_CheckTime();
						ProtoReader.NoteObject((object)@object, source);
					}
					// The raw field is captured instead of discarded, which is what the
					// AppendExtensionData call in Write relies on to emit it again.
					source.AppendExtensionData((IExtensible)@object);
				}
				else
				{
					if (@object == null)
					{
						@object = new PBMessage.GM_CheckTime();
						ProtoReader.NoteObject((object)@object, source);
					}
					// Field 2 fills nowtick. A repeated field 2 overwrites the earlier value.
					long value = source.ReadInt64();
					@object.nowtick = value;
				}
			}
			else
			{
				if (@object == null)
				{
					@object = new PBMessage.GM_CheckTime();
					ProtoReader.NoteObject((object)@object, source);
				}
				// Field 1 fills timet. Write emits it first, but this reader accepts it at any
				// position in the stream.
				long value = source.ReadInt64();
				@object.timet = value;
			}
		}
		// With no fields present, the result is a registered default instance, never null.
		if (@object == null)
		{
			@object = new PBMessage.GM_CheckTime();
			ProtoReader.NoteObject((object)@object, source);
		}
		// When the caller supplied an instance, that same instance comes back with only the fields
		// present in the stream changed.
		return @object;
	}
}
