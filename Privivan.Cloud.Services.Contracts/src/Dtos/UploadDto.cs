/*
 * Generic data-contract batch holding content items, local path strings, an owner company id and a
 * folder Guid.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Privivan.Cloud.Services.Contracts.Dtos
{
    [DataContract]
    public class UploadDto<Dto>
    {
        [DataMember]
        public List<Dto> DtoContents { get; set; }

        [DataMember]
        public List<String> LocalPaths { get; set; }

        [DataMember]
        public String OwnerCompanyId { get; set; }
        
        [DataMember]
        public Guid FolderUniqueId { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can add items straight away.
        /// </summary>
        public UploadDto() {
            DtoContents = new List<Dto>();
            LocalPaths = new List<String>();
        }

    }
}
