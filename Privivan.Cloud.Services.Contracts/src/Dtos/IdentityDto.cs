/*
 * Generic data-contract wrapper that pairs one content value with a folder Guid.
 */
using System;
using System.Runtime.Serialization;

namespace Privivan.Cloud.Services.Contracts.Dtos
{
    [DataContract]
    public class IdentityDto<Dto>
    {
        [DataMember]
        public Dto Content { get; set; }

        [DataMember]
        public Guid FolderUniqueId { get; set; }

        /// <summary>
        /// Only Content is set here, so FolderUniqueId stays Guid.Empty until assigned.
        /// </summary>
        public IdentityDto(Dto content)
        {
            Content = content;
        }
    }
}
