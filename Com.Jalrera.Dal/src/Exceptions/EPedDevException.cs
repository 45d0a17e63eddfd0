/*
 * Wraps a Java enum of error constants so .NET code can use it through JNI. Each of the 99 static
 * properties reads one static field of the Java class by name and signature, then wraps the
 * returned reference as a managed peer. The two instance getters call the Java methods
 * getErrCodeFromBasement and getErrMsg on the constant's Java object. ValueOf and Values forward
 * to the enum's static valueOf and values. Every lookup goes through the one shared _members
 * table, so that table must exist before any member runs; as a static readonly field it is set
 * during type initialization, ahead of any property or method body.
 */
using Android.Runtime;
using Java.Interop;
using System;


namespace Com.Jalrera.Dal.Exceptions {
	/// <summary>
	/// Binds this managed type to the Java class path given here. DoNotGenerateAcw=true means the
	/// build emits no Java wrapper class for it, so the Java class must already exist in the loaded
	/// Java code. The path here, the one given to _members and the type descriptor inside every
	/// __id string must all name the same class, or runtime lookups fail. The class is sealed and
	/// its only constructor is internal, so managed code cannot make new constants: every instance
	/// wraps a constant that the Java side already holds.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("com/jalrera/dal/exceptions/EPedDevException", DoNotGenerateAcw=true)]
	public sealed class EPedDevException : global::Java.Lang.Enum {


		/// <summary>
		/// Each constant property follows one pattern: the Register attribute records the Java
		/// field name, and the getter reads that field through _members and wraps the result. The
		/// property name is only the managed spelling; at runtime only the strings in the attribute
		/// and in __id are used. Renaming a Java constant without updating both strings breaks the
		/// read when it runs, not at compile time.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_CONNECT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrConnect {
			// The getter keeps no managed cache, so every access makes a fresh JNI field read and
			// a fresh wrapping call. Code that checks one constant many times in a loop can read
			// it once into a local.
			get {
				// The id joins the Java field name and the field's JNI type descriptor with a dot.
				// For this field that is "DEVICES_ERR_CONNECT", then a dot, then "L", the
				// slash-separated class path and ";". A descriptor that names another class would
				// not match the Java field's declared type.
				const string __id = "DEVICES_ERR_CONNECT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				// Reads the static field through the shared member table, which resolves the id to
				// a JNI field by name and descriptor. The result is a local JNI reference to the
				// Java enum constant.
				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef hands the local reference to the wrapper, which takes ownership
				// and releases it, so the caller must not delete it. The call is typed to this
				// class, so the peer comes back as EPedDevException and needs no cast.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// DEVICES_ERR_CONNECT through DEVICES_ERR_UNEXPECTED form the first five properties. Like
		/// all the others, they are ordered by the ASCII order of their Java names, not by Java
		/// declaration order.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_INVALID_ARGUMENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrInvalidArgument {
			get {
				// The managed name drops the underscores and uses Pascal case, so
				// DevicesErrInvalidArgument stands for DEVICES_ERR_INVALID_ARGUMENT. Only the
				// string form reaches Java.
				const string __id = "DEVICES_ERR_INVALID_ARGUMENT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_NO_PERMISSION")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrNoPermission {
			get {
				const string __id = "DEVICES_ERR_NO_PERMISSION.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// DEVICES_ERR_NO_SUPPORT, PED_ERR_EX_A_NOT_SUPPORT and PED_ERR_UNSPT_CMD are three
		/// separate Java fields, so they are three separate constants. A check against one will not
		/// match the others.
		/// </summary>
		[global::Android.Runtime.Register ("DEVICES_ERR_NO_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrNoSupport {
			get {
				const string __id = "DEVICES_ERR_NO_SUPPORT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("DEVICES_ERR_UNEXPECTED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException DevicesErrUnexpected {
			get {
				const string __id = "DEVICES_ERR_UNEXPECTED.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// ERROR_DISABLED sits between the DEVICES_ERR and PED groups only because of its spelling:
		/// 'E' sorts after 'D' and before 'P'. The position of a property in this listing says
		/// nothing about the constant's Java ordinal; Values gives the Java order.
		/// </summary>
		[global::Android.Runtime.Register ("ERROR_DISABLED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException ErrorDisabled {
			get {
				const string __id = "ERROR_DISABLED.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERROR comes before PED_ERR_ADMIN because after the shared "PED_ERR", 'O' (0x4F)
		/// sorts before '_' (0x5F). The same rule puts every other "PED_ERR_" name after it.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedError {
			get {
				const string __id = "PED_ERROR.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The PED_ERR_ properties run from here to PED_ERR_WAIT_INTERVAL. Inside them is the
		/// longer PED_ERR_EX_A_ run. Each one reads a field of its own, so names that share a
		/// prefix are still separate constants.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_ADMIN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAdmin {
			get {
				// The field name in the id keeps the Java spelling, with underscores and upper
				// case, exactly as the Java class declares it.
				const string __id = "PED_ERR_ADMIN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_ALLOCATE_DEALLOCATE through PED_ERR_ALLOCATE_SETALLOCATED are five neighbouring
		/// fields with a shared prefix. Their managed names keep each word of the Java name, for
		/// example PedErrAllocateGetSlotallocatorLock.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_DEALLOCATE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateDeallocate {
			get {
				const string __id = "PED_ERR_ALLOCATE_DEALLOCATE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_FIND")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateFind {
			get {
				const string __id = "PED_ERR_ALLOCATE_FIND.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_GET_SLOTALLOCATOR_LOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateGetSlotallocatorLock {
			get {
				// This is one of the longest ids in the list. It is still a plain constant string
				// that must match the Java field name character for character.
				const string __id = "PED_ERR_ALLOCATE_GET_SLOTALLOCATOR_LOCK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_PREALLOCATE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocatePreallocate {
			get {
				const string __id = "PED_ERR_ALLOCATE_PREALLOCATE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_RELEASE_SLOTALLOCATOR_LOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateReleaseSlotallocatorLock {
			get {
				const string __id = "PED_ERR_ALLOCATE_RELEASE_SLOTALLOCATOR_LOCK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ALLOCATE_SETALLOCATED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrAllocateSetallocated {
			get {
				const string __id = "PED_ERR_ALLOCATE_SETALLOCATED.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_CHECK_KEY_FAIL, PED_ERR_KCV_CHECK_FAIL and TRSYS_RET_KCV_CHECK_FAIL are distinct
		/// fields. Each one produces its own constant, and they do not compare equal to each other.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_CHECK_KEY_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrCheckKeyFail {
			get {
				const string __id = "PED_ERR_CHECK_KEY_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_CHECK_MODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrCheckMode {
			get {
				const string __id = "PED_ERR_CHECK_MODE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_COMM and PED_ERR_EX_A_COMM are two fields read by two getters. Code that handles
		/// one must name the other as well if it should react to both.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_COMM")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrComm {
			get {
				const string __id = "PED_ERR_COMM.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_CRC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrCrc {
			get {
				const string __id = "PED_ERR_CRC.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DERIVE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDerive {
			get {
				const string __id = "PED_ERR_DERIVE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DOWNLOAD_INACTIVE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDownloadInactive {
			get {
				const string __id = "PED_ERR_DOWNLOAD_INACTIVE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_DSTKEY_IDX, PED_ERR_GROUP_IDX, PED_ERR_KEYIDX and PED_ERR_SRCKEY_IDX all end in
		/// an index word but are spelled differently. The managed names follow those spellings, for
		/// example PedErrKeyidx with no second capital.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_DSTKEY_IDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDstkeyIdx {
			get {
				const string __id = "PED_ERR_DSTKEY_IDX.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DUKPT_NEED_INC_KSN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDukptNeedIncKsn {
			get {
				const string __id = "PED_ERR_DUKPT_NEED_INC_KSN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DUKPT_NO_KCV")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDukptNoKcv {
			get {
				const string __id = "PED_ERR_DUKPT_NO_KCV.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_DUKPT_OVERFLOW")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrDukptOverflow {
			get {
				const string __id = "PED_ERR_DUKPT_OVERFLOW.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EXPLEN comes before every PED_ERR_EX_A_ name because, after "PED_ERR_EX", 'P'
		/// sorts before '_'.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EXPLEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExplen {
			get {
				const string __id = "PED_ERR_EXPLEN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The PED_ERR_EX_A_ properties run from here to PED_ERR_EX_A_WKEY_LEN, 33 in all. The
		/// single letter A is kept as a word of its own in the managed names, for example
		/// PedErrExAAppNo.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_APP_NO")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAAppNo {
			get {
				const string __id = "PED_ERR_EX_A_APP_NO.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_BDK_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExABdkLen {
			get {
				const string __id = "PED_ERR_EX_A_BDK_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_CANCEL and PED_ERR_EX_A_CLEAR_CANCEL are separate constants, as are
		/// PED_ERR_INPUT_CANCEL and PED_ERR_INPUT_CLEAR further down. A check for one does not
		/// catch the other.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExACancel {
			get {
				const string __id = "PED_ERR_EX_A_CANCEL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_CLEAR_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAClearCancel {
			get {
				const string __id = "PED_ERR_EX_A_CLEAR_CANCEL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_CMD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExACmd {
			get {
				const string __id = "PED_ERR_EX_A_CMD.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_COMM")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAComm {
			get {
				const string __id = "PED_ERR_EX_A_COMM.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The id must copy the Java field name exactly as spelled there. Any change to the
		/// spelling here, in the attribute or in the managed name alone would break the field
		/// lookup.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_COORDONATE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExACoordonate {
			get {
				const string __id = "PED_ERR_EX_A_COORDONATE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_DUKPT_FULL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExADukptFull {
			get {
				const string __id = "PED_ERR_EX_A_DUKPT_FULL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_INPUT_LEN, PED_ERR_EX_A_KSN_LEN, PED_ERR_EX_A_LEN, PED_ERR_EX_A_WKEY_LEN,
		/// PED_ERR_EX_A_BDK_LEN and PED_ERR_KEY_LEN are six distinct fields. Each one is read on
		/// its own.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_INPUT_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAInputLen {
			get {
				const string __id = "PED_ERR_EX_A_INPUT_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_INVALID_INDEX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAInvalidIndex {
			get {
				const string __id = "PED_ERR_EX_A_INVALID_INDEX.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_INVALID_MODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAInvalidMode {
			get {
				const string __id = "PED_ERR_EX_A_INVALID_MODE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAKey {
			get {
				const string __id = "PED_ERR_EX_A_KEY.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_KEY_CHECK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAKeyCheck {
			get {
				const string __id = "PED_ERR_EX_A_KEY_CHECK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_KSN_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAKsnLen {
			get {
				const string __id = "PED_ERR_EX_A_KSN_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_LEN sorts after PED_ERR_EX_A_KSN_LEN and before PED_ERR_EX_A_LOCK. The
		/// comparison runs letter by letter: 'K' before 'L', then "LE" before "LO".
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExALen {
			get {
				const string __id = "PED_ERR_EX_A_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_LOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExALock {
			get {
				const string __id = "PED_ERR_EX_A_LOCK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_LRC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExALrc {
			get {
				const string __id = "PED_ERR_EX_A_LRC.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PedErrExAMac2 keeps the digit from the Java name. It sorts before
		/// PED_ERR_EX_A_MAC_CIPHER_FLAG because '2' (0x32) sorts before '_'.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_MAC2")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAMac2 {
			get {
				const string __id = "PED_ERR_EX_A_MAC2.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_MAC_CIPHER_FLAG")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAMacCipherFlag {
			get {
				const string __id = "PED_ERR_EX_A_MAC_CIPHER_FLAG.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The managed name copies the Java spelling word for word, as every property here does.
		/// The id string is the only part that must match Java.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_MEMERY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAMemery {
			get {
				const string __id = "PED_ERR_EX_A_MEMERY.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_NOEXIST and PED_ERR_EX_A_NOT_EXIST are two different Java fields, so each
		/// getter returns a different constant. They are not two names for one value.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOEXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANoexist {
			get {
				const string __id = "PED_ERR_EX_A_NOEXIST.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOT_CONSISTENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANotConsistent {
			get {
				const string __id = "PED_ERR_EX_A_NOT_CONSISTENT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This getter reads NOT_EXIST, not NOEXIST. Mixing the two ids would silently return the
		/// other constant, since both fields exist.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOT_EXIST")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANotExist {
			get {
				const string __id = "PED_ERR_EX_A_NOT_EXIST.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_NOT_SUPPORT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExANotSupport {
			get {
				const string __id = "PED_ERR_EX_A_NOT_SUPPORT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_ODD_CHECK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAOddCheck {
			get {
				const string __id = "PED_ERR_EX_A_ODD_CHECK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_OTHER")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAOther {
			get {
				const string __id = "PED_ERR_EX_A_OTHER.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_SUSPEND")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExASuspend {
			get {
				const string __id = "PED_ERR_EX_A_SUSPEND.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_EX_A_TIMEOUT sorts before PED_ERR_EX_A_TIME_INTERVAL because, after "TIME", 'O'
		/// sorts before '_'. PED_ERR_INPUT_TIMEOUT is a further, separate constant.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_TIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATimeout {
			get {
				const string __id = "PED_ERR_EX_A_TIMEOUT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_TIME_INTERVAL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATimeInterval {
			get {
				const string __id = "PED_ERR_EX_A_TIME_INTERVAL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_TMK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATmk {
			get {
				const string __id = "PED_ERR_EX_A_TMK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_TXK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExATxk {
			get {
				const string __id = "PED_ERR_EX_A_TXK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_EX_A_UNLOCK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAUnlock {
			get {
				const string __id = "PED_ERR_EX_A_UNLOCK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the last PED_ERR_EX_A_ property. PED_ERR_GROUP_IDX comes next because "G" sorts
		/// after "EX".
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_EX_A_WKEY_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrExAWkeyLen {
			get {
				const string __id = "PED_ERR_EX_A_WKEY_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_GROUP_IDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrGroupIdx {
			get {
				const string __id = "PED_ERR_GROUP_IDX.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ICC_CMD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrIccCmd {
			get {
				const string __id = "PED_ERR_ICC_CMD.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_ICC_NO_INIT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrIccNoInit {
			get {
				const string __id = "PED_ERR_ICC_NO_INIT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_INPUT_CANCEL, PED_ERR_INPUT_CLEAR and PED_ERR_INPUT_TIMEOUT share a prefix but
		/// are three fields and three constants.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_INPUT_CANCEL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrInputCancel {
			get {
				const string __id = "PED_ERR_INPUT_CANCEL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_INPUT_CLEAR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrInputClear {
			get {
				const string __id = "PED_ERR_INPUT_CLEAR.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_INPUT_TIMEOUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrInputTimeout {
			get {
				const string __id = "PED_ERR_INPUT_TIMEOUT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_KCV_CHECK_FAIL, PED_ERR_KCV_MODE and PED_ERR_KCV_ODD_CHECK_FAIL sit together
		/// here. TRSYS_RET_KCV_CHECK_FAIL and TRSYS_RET_KCV_MODE_ERR are separate constants in the
		/// TRSYS_RET_ group.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_KCV_CHECK_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKcvCheckFail {
			get {
				const string __id = "PED_ERR_KCV_CHECK_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KCV_MODE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKcvMode {
			get {
				const string __id = "PED_ERR_KCV_MODE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KCV_ODD_CHECK_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKcvOddCheckFail {
			get {
				const string __id = "PED_ERR_KCV_ODD_CHECK_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KEYIDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKeyidx {
			get {
				const string __id = "PED_ERR_KEYIDX.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KEY_LEN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKeyLen {
			get {
				const string __id = "PED_ERR_KEY_LEN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_KEY_TYPE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrKeyType {
			get {
				const string __id = "PED_ERR_KEY_TYPE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_LOCKED and PED_ERR_EX_A_LOCK are different fields. The managed names
		/// PedErrLocked and PedErrExALock differ only in those words, so the right one must be
		/// picked with care.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_LOCKED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrLocked {
			get {
				const string __id = "PED_ERR_LOCKED.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_MAC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrMac {
			get {
				const string __id = "PED_ERR_MAC.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NEED_ADMIN")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNeedAdmin {
			get {
				const string __id = "PED_ERR_NEED_ADMIN.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// PED_ERR_NOMORE_BUF and TRSYS_RET_BUF_TOO_SMALL are separate constants in separate
		/// groups.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_NOMORE_BUF")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNomoreBuf {
			get {
				const string __id = "PED_ERR_NOMORE_BUF.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The PED_ERR_NO_ properties from here to PED_ERR_NO_UAPUK come after PED_ERR_NOMORE_BUF
		/// because '_' sorts after 'M'.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_NO_FREE_FLASH")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoFreeFlash {
			get {
				const string __id = "PED_ERR_NO_FREE_FLASH.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_ICC")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoIcc {
			get {
				const string __id = "PED_ERR_NO_ICC.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoKey {
			get {
				const string __id = "PED_ERR_NO_KEY.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_PIN_INPUT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoPinInput {
			get {
				const string __id = "PED_ERR_NO_PIN_INPUT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_NO_RIGHT_USE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoRightUse {
			get {
				const string __id = "PED_ERR_NO_RIGHT_USE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The managed name PedErrNoUapuk keeps the Java word as it stands, with only the first
		/// letter capitalised.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_NO_UAPUK")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrNoUapuk {
			get {
				const string __id = "PED_ERR_NO_UAPUK.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PARAM_PTR_NULL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrParamPtrNull {
			get {
				const string __id = "PED_ERR_PARAM_PTR_NULL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_PED_DATA_RW_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrPedDataRwFail {
			get {
				const string __id = "PED_ERR_PED_DATA_RW_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The managed name PedErrPinBypassByfunkey follows the Java words BYPASS and BYFUNKEY, one
		/// capital each.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_PIN_BYPASS_BYFUNKEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrPinBypassByfunkey {
			get {
				const string __id = "PED_ERR_PIN_BYPASS_BYFUNKEY.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_SRCKEY_IDX")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrSrckeyIdx {
			get {
				const string __id = "PED_ERR_SRCKEY_IDX.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_SRCKEY_TYPE")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrSrckeyType {
			get {
				const string __id = "PED_ERR_SRCKEY_TYPE.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("PED_ERR_UNSPT_CMD")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrUnsptCmd {
			get {
				const string __id = "PED_ERR_UNSPT_CMD.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the last PED_ERR_ property. The TRSYS_RET_ group follows because 'T' sorts after
		/// 'P'.
		/// </summary>
		[global::Android.Runtime.Register ("PED_ERR_WAIT_INTERVAL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException PedErrWaitInterval {
			get {
				const string __id = "PED_ERR_WAIT_INTERVAL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The TRSYS_RET_ properties run from here to TRSYS_RET_VERIFY_KEY_FAIL, twelve in all.
		/// They use the same field-read pattern and the same class descriptor as every other
		/// constant.
		/// </summary>
		[global::Android.Runtime.Register ("TRSYS_RET_BUF_TOO_SMALL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetBufTooSmall {
			get {
				const string __id = "TRSYS_RET_BUF_TOO_SMALL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_CERT_FORMAT_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetCertFormatErr {
			get {
				const string __id = "TRSYS_RET_CERT_FORMAT_ERR.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// TRSYS_RET_ERROR, PED_ERROR and DEVICES_ERR_UNEXPECTED are three separate constants. None
		/// of them stands in for the others.
		/// </summary>
		[global::Android.Runtime.Register ("TRSYS_RET_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetError {
			get {
				const string __id = "TRSYS_RET_ERROR.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_KCV_CHECK_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetKcvCheckFail {
			get {
				const string __id = "TRSYS_RET_KCV_CHECK_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_KCV_MODE_ERR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetKcvModeErr {
			get {
				const string __id = "TRSYS_RET_KCV_MODE_ERR.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_KEY_PRESENT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetKeyPresent {
			get {
				const string __id = "TRSYS_RET_KEY_PRESENT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// TRSYS_RET_NO_RSA_CERT and TRSYS_RET_NO_RSA_KEY sort by 'C' before 'K' after the shared
		/// prefix. TRSYS_RET_RSA_PADDING_ERROR follows later, under 'R'.
		/// </summary>
		[global::Android.Runtime.Register ("TRSYS_RET_NO_RSA_CERT")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetNoRsaCert {
			get {
				const string __id = "TRSYS_RET_NO_RSA_CERT.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_NO_RSA_KEY")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetNoRsaKey {
			get {
				const string __id = "TRSYS_RET_NO_RSA_KEY.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_PARAM_INVALID")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetParamInvalid {
			get {
				const string __id = "TRSYS_RET_PARAM_INVALID.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_RSA_PADDING_ERROR")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetRsaPaddingError {
			get {
				const string __id = "TRSYS_RET_RSA_PADDING_ERROR.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[global::Android.Runtime.Register ("TRSYS_RET_TAMPERED")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetTampered {
			get {
				const string __id = "TRSYS_RET_TAMPERED.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// This is the last constant property. If the Java enum gains a constant, Values and
		/// ValueOf return it even without a property here. A named property needs a new block with
		/// matching Register and __id strings.
		/// </summary>
		[global::Android.Runtime.Register ("TRSYS_RET_VERIFY_KEY_FAIL")]
		public static global::Com.Jalrera.Dal.Exceptions.EPedDevException TrsysRetVerifyKeyFail {
			get {
				const string __id = "TRSYS_RET_VERIFY_KEY_FAIL.Lcom/jalrera/dal/exceptions/EPedDevException;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Holds the delegate that Java uses to reach the managed ErrCodeFromBasement getter. It
		/// stays null until GetGetErrCodeFromBasementHandler first runs, and is reused after that.
		/// </summary>
		static Delegate cb_getErrCodeFromBasement;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on ErrCodeFromBasement, so it is found
		/// by name, and renaming it breaks the link. It builds the delegate on first call and
		/// caches it. There is no lock, so two threads may each build one; both wrap the same
		/// method, so either one works.
		/// </summary>
		static Delegate GetGetErrCodeFromBasementHandler ()
		{
			if (cb_getErrCodeFromBasement == null)
				cb_getErrCodeFromBasement = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetErrCodeFromBasement);
			return cb_getErrCodeFromBasement;
		}

		/// <summary>
		/// Entry point for Java calls into managed code. jnienv is not used; native__this is the
		/// Java object the call was made on.
		/// </summary>
		static int n_GetErrCodeFromBasement (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference owned by the JNI caller, so wrapping it
			// here must not release it.
			global::Com.Jalrera.Dal.Exceptions.EPedDevException __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the managed property, which in turn makes the JNI call on the same object, and
			// hands the int back to Java unchanged.
			return __this.ErrCodeFromBasement;
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the int from the Java method getErrCodeFromBasement for this constant. The value
		/// comes straight from Java with no managed mapping, so its meaning is whatever the Java
		/// side defines.
		/// </summary>
		public unsafe int ErrCodeFromBasement {
			// Binds the getter to the Java method name, its JNI signature "()I" (no arguments, int
			// result) and the connector method named above.
			[global::Android.Runtime.Register ("getErrCodeFromBasement", "()I", "GetGetErrCodeFromBasementHandler")]
			get {
				// The id is the method name and JNI signature joined by a dot; _members resolves
				// the Java method from it.
				const string __id = "getErrCodeFromBasement.()I";
				// InvokeAbstractInt32Method always uses virtual dispatch on this object, so if the
				// Java constant overrides the method, that override runs. The null argument list
				// matches the empty "()" signature.
				var __rm = _members.InstanceMethods.InvokeAbstractInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// The cached delegate Java uses to reach the managed ErrMsg getter. Like
		/// cb_getErrCodeFromBasement, it is null until first requested.
		/// </summary>
		static Delegate cb_getErrMsg;
#pragma warning disable 0169
		/// <summary>
		/// The connector named on ErrMsg. It creates the delegate once and then returns the cached
		/// one, with the same unsynchronized first-call behaviour as the other handler.
		/// </summary>
		static Delegate GetGetErrMsgHandler ()
		{
			if (cb_getErrMsg == null)
				cb_getErrMsg = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetErrMsg);
			return cb_getErrMsg;
		}

		/// <summary>
		/// Java-to-managed entry point for getErrMsg. It wraps native__this without taking
		/// ownership and returns a new Java string.
		/// </summary>
		static IntPtr n_GetErrMsg (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Jalrera.Dal.Exceptions.EPedDevException __this = global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (native__this, JniHandleOwnership.DoNotTransfer);
			// JNIEnv.NewString makes a new Java string from the managed one and returns its local
			// reference. The JNI caller takes over that reference, so it is not deleted here.
			return JNIEnv.NewString (__this.ErrMsg);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the text from the Java method getErrMsg for this constant. The Java string is
		/// copied into a managed string on every access, and nothing is cached.
		/// </summary>
		public unsafe string ErrMsg {
			// Register links this getter to Java's getErrMsg with signature "()Ljava/lang/String;"
			// and to GetGetErrMsgHandler as its connector.
			[global::Android.Runtime.Register ("getErrMsg", "()Ljava/lang/String;", "GetGetErrMsgHandler")]
			get {
				const string __id = "getErrMsg.()Ljava/lang/String;";
				// Makes a virtual call of getErrMsg on this object with no arguments. The result
				// is a local reference to the Java string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod (__id, this, null);
				// Copies the Java string into a managed string. TransferLocalRef makes the
				// conversion release the local reference, so nothing stays alive in JNI
				// afterwards.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Looks up a constant by its Java name. The match is on the Java field name, not the
		/// managed property name: ValueOf("PED_ERR_CRC") gives the same constant as PedErrCrc,
		/// while ValueOf("PedErrCrc") does not. Java's valueOf raises an exception for a name that
		/// matches no constant.
		/// </summary>
		[global::Android.Runtime.Register ("valueOf", "(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPedDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPedDevException ValueOf (string p0)
		{
			const string __id = "valueOf.(Ljava/lang/String;)Lcom/jalrera/dal/exceptions/EPedDevException;";
			// Creates a Java string from p0. This local reference belongs to this method, which is
			// why the finally block deletes it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// The one-element argument array lives on the stack, which is why the method is
				// unsafe. The length matches the single String parameter in the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Calls the static valueOf with the packed argument. A Java exception thrown there
				// leaves through this call, and the finally block still runs.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned local reference as a peer of this type and takes ownership of
				// the reference.
				return global::Java.Lang.Object.GetObject<global::Com.Jalrera.Dal.Exceptions.EPedDevException> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Deleting the argument reference in finally frees it whether the lookup succeeds
				// or throws. Without this, each call would leave one local reference behind.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Returns every constant of the Java enum in Java declaration order. That order can differ
		/// from the alphabetical order of the properties above. Each call builds a new managed
		/// array, so changing the array does not affect later calls.
		/// </summary>
		[global::Android.Runtime.Register ("values", "()[Lcom/jalrera/dal/exceptions/EPedDevException;", "")]
		public static unsafe global::Com.Jalrera.Dal.Exceptions.EPedDevException[] Values ()
		{
			const string __id = "values.()[Lcom/jalrera/dal/exceptions/EPedDevException;";
			// Calls the static values with no arguments. The result is a local reference to a Java
			// array of enum constants.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// JNIEnv.GetArray turns the Java array into a managed array whose elements are wrapped
			// as this type. TransferLocalRef lets it release the array reference once the copy is
			// made.
			return (global::Com.Jalrera.Dal.Exceptions.EPedDevException[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Jalrera.Dal.Exceptions.EPedDevException));
		}

		/// <summary>
		/// Exposes the JNI handle of the Java class, taken from the shared member table. It is
		/// internal, so only this assembly reads it.
		/// </summary>
		internal static nint class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// The single member table for this binding, keyed by the Java class path and this managed
		/// type. Every field read, method call and handler above goes through it, resolving the ids
		/// by name and signature.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/jalrera/dal/exceptions/EPedDevException", typeof (EPedDevException));

		/// <summary>
		/// Gives the base Java object machinery the same member table that the static members use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this binding's Java class handle to the base class, which uses it along with
		/// ThresholdType when it decides how to dispatch calls for this peer.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Reports the managed type the member table was built for, which is EPedDevException
		/// itself.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when an existing Java reference is wrapped, for example by the GetObject calls
		/// above. transfer says whether the new wrapper owns and later releases the handle. Managed
		/// code outside the assembly cannot call it, so constants come only from the Java side.
		/// </summary>
		internal EPedDevException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
