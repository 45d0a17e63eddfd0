using System.Collections.Generic;
using Android.Runtime;

using Com.Jalrera.Dal.Entity;

namespace Com.Jalrera.Dal.Pedkeyisolation
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']"
	[Register ("com/jalrera/dal/pedkeyisolation/IPedKeyIsolation", "", "Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolationInvoker")]
	public partial interface IPedKeyIsolation : global::Com.Jalrera.Dal.IPed {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.jalrera.dal.pedkeyisolation']/interface[@name='IPedKeyIsolation']/method[@name='getAllocatedKeys' and count(parameter)=1 and parameter[1][@type='com.jalrera.dal.entity.EPedKeySort']]"
		[Register ("getAllocatedKeys", "(Lcom/jalrera/dal/entity/EPedKeySort;)Ljava/util/List;", "GetGetAllocatedKeys_Lcom_jalrera_dal_entity_EPedKeySort_Handler:Com.Jalrera.Dal.Pedkeyisolation.IPedKeyIsolationInvoker, ConvertShop")]
		IList<global::Com.Jalrera.Dal.Entity.AllocatedKeyInfo> GetAllocatedKeys (global::Com.Jalrera.Dal.Entity.EPedKeySort p0);
	}
}
