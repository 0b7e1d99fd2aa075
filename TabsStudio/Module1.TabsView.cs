/*
 * Native-memory helpers and WPF glue for the tabs view, working on raw 32-bit pointers read at
 * fixed byte offsets. Groups of near-identical overloads cover several areas: signal connections,
 * map nodes (lookup and freeing), shared-count release and deleters, a two-alternative variant
 * holding a Tab or a TabsContainer, and a vector of 32-byte Group elements with its own growth and
 * allocation rules. The TabsView keeps GCHandle slots between offsets 112 and 160. The Attach and
 * Detach methods turn those slots into delegates on controls. Most On... handlers forward their
 * event to the object pointer stored at view+4 and pass any exception to
 * handle_unhandled_exception.
 */
using System;

internal partial class Module1
{
    internal static unsafe void Disconnect(boost.signals2.detail.aoz* connectionBody, boost.signals2.detail.nr* lockArg)
    {
        // The value at +20 is read as unsigned. Nothing changes unless that value is nonzero, pek
        // accepts it, and the byte at +12 is still set.
        uint slot = (uint)(*(int*)((nint)connectionBody + 20));
        if (slot != 0u && pek(slot) && *(byte*)((nint)connectionBody + 12) != 0)
        {
            *(sbyte*)((nint)connectionBody + 12) = 0;
            // The flag at +12 is cleared before oqw runs. A repeated call on the same connection
            // body then finds it zero and returns without calling oqw again.
            oqw((boost.signals2.detail.connection_body_base*)connectionBody, lockArg);
        }
    }

    internal static unsafe void Disconnect(boost.signals2.detail.apd* connectionBody, boost.signals2.detail.nr* lockArg)
    {
        // Same steps as the other Disconnect overload; only the pointer type differs.
        uint slot = (uint)(*(int*)((nint)connectionBody + 20));
        if (slot != 0u && pek(slot) && *(byte*)((nint)connectionBody + 12) != 0)
        {
            *(sbyte*)((nint)connectionBody + 12) = 0;
            oqw((boost.signals2.detail.connection_body_base*)connectionBody, lockArg);
        }
    }

    internal static unsafe void DeallocateMapNode(std.ard* allocator, std.aqf* node)
    {
        // The allocator argument is never read. Each map node is released as a 32-byte block,
        // which covers links at 0, 4 and 8, flag bytes at 12 and 13, and a value starting at 16.
        delete((void*)node, 32u);
    }

    internal static unsafe void DeallocateMapNode(std.ari* allocator, std.aql* node)
    {
        // Identical to the other DeallocateMapNode overloads; only the node type differs.
        delete((void*)node, 32u);
    }

    internal static unsafe void DeallocateMapNode(std.arm* allocator, std.aqr* node)
    {
        delete((void*)node, 32u);
    }

    internal static unsafe void DeallocateMapNode(std.arq* allocator, std.aqx* node)
    {
        delete((void*)node, 32u);
    }

    internal static unsafe std.aqf* LowerBound(std.ang* tree, std.pd* keyval)
    {
        // The node at tree+4 is both the starting result and, through its own +4 field, the holder
        // of the first node searched. If no node qualifies, it is returned unchanged.
        std.aqf* result = (std.aqf*)*(int*)((nint)tree + 4);
        std.aqf* node = (std.aqf*)*(int*)((nint)result + 4);
        int key = *(int*)keyval;
        // A nonzero byte at +13 marks a node that ends the descent.
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            int nodeKey = *(int*)((nint)node + 16);
            bool goRight;
            // Keys compare by the int at +16 first. Equal keys count as not-less, except when both
            // are 1; then the int at node+24 is compared with the int at keyval+8 as a
            // tie-breaker.
            if (nodeKey != key)
                goRight = nodeKey < key;
            else if (nodeKey != 1)
                goRight = false;
            else
                goRight = *(int*)((nint)node + 16 + 8) < *(int*)((nint)keyval + 8);

            // Going left records the node as the best candidate so far, so the result is the first
            // node whose key is not less than keyval. Example: with keys 3, 5 and 7, a key of 4 or
            // 5 returns the node holding 5, and a key of 8 returns the starting node.
            if (goRight)
            {
                // The right link is at +8. The left link is the word at offset 0, taken in the
                // else branch.
                node = (std.aqf*)*(int*)((nint)node + 8);
            }
            else
            {
                result = node;
                node = (std.aqf*)*(int*)node;
            }
        }
        return result;
    }

    internal static unsafe std.aql* LowerBound(std.ani* tree, std.pd* keyval)
    {
        // Same search as the first LowerBound overload, over nodes of another map type.
        std.aql* result = (std.aql*)*(int*)((nint)tree + 4);
        std.aql* node = (std.aql*)*(int*)((nint)result + 4);
        int key = *(int*)keyval;
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            int nodeKey = *(int*)((nint)node + 16);
            bool goRight;
            if (nodeKey != key)
                goRight = nodeKey < key;
            else if (nodeKey != 1)
                goRight = false;
            else
                goRight = *(int*)((nint)node + 16 + 8) < *(int*)((nint)keyval + 8);

            if (goRight)
            {
                node = (std.aql*)*(int*)((nint)node + 8);
            }
            else
            {
                result = node;
                node = (std.aql*)*(int*)node;
            }
        }
        return result;
    }

    internal static unsafe std.aqr* LowerBound(std.ank* tree, std.pd* keyval)
    {
        std.aqr* result = (std.aqr*)*(int*)((nint)tree + 4);
        std.aqr* node = (std.aqr*)*(int*)((nint)result + 4);
        int key = *(int*)keyval;
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            int nodeKey = *(int*)((nint)node + 16);
            bool goRight;
            if (nodeKey != key)
                goRight = nodeKey < key;
            else if (nodeKey != 1)
                goRight = false;
            else
                goRight = *(int*)((nint)node + 16 + 8) < *(int*)((nint)keyval + 8);

            if (goRight)
            {
                node = (std.aqr*)*(int*)((nint)node + 8);
            }
            else
            {
                result = node;
                node = (std.aqr*)*(int*)node;
            }
        }
        return result;
    }

    internal static unsafe std.aqx* LowerBound(std.anm* tree, std.pd* keyval)
    {
        std.aqx* result = (std.aqx*)*(int*)((nint)tree + 4);
        std.aqx* node = (std.aqx*)*(int*)((nint)result + 4);
        int key = *(int*)keyval;
        while (*(sbyte*)((nint)node + 13) == 0)
        {
            int nodeKey = *(int*)((nint)node + 16);
            bool goRight;
            if (nodeKey != key)
                goRight = nodeKey < key;
            else if (nodeKey != 1)
                goRight = false;
            else
                goRight = *(int*)((nint)node + 16 + 8) < *(int*)((nint)keyval + 8);

            if (goRight)
            {
                node = (std.aqx*)*(int*)((nint)node + 8);
            }
            else
            {
                result = node;
                node = (std.aqx*)*(int*)node;
            }
        }
        return result;
    }

    internal static unsafe void DestroyPair(std.aqd* pair)
    {
        // The byte at +4 of the pair is cleared if it is set. Nothing else in the pair is touched
        // or freed.
        boost.pk* flag = (boost.pk*)((nint)pair + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
    }

    internal static unsafe void ReleaseSharedCount(boost.aqg* holder)
    {
        // A zero at +4 means nothing is held, and pgc is not called. After pgc the slot itself is
        // not cleared.
        uint value = (uint)(*(int*)((nint)holder + 4));
        if (value != 0u)
        {
            pgc(value);
        }
    }

    internal static unsafe void DestroyPair(std.aqj* pair)
    {
        boost.pk* flag = (boost.pk*)((nint)pair + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
    }

    internal static unsafe void ReleaseSharedCount(boost.aqm* holder)
    {
        uint value = (uint)(*(int*)((nint)holder + 4));
        if (value != 0u)
        {
            pgc(value);
        }
    }

    internal static unsafe void DestroyPair(std.aqp* pair)
    {
        boost.pk* flag = (boost.pk*)((nint)pair + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
    }

    internal static unsafe void ReleaseSharedCount(boost.aqs* holder)
    {
        uint value = (uint)(*(int*)((nint)holder + 4));
        if (value != 0u)
        {
            pgc(value);
        }
    }

    internal static unsafe void DestroyPair(std.aqv* pair)
    {
        boost.pk* flag = (boost.pk*)((nint)pair + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
    }

    internal static unsafe void ReleaseSharedCount(boost.aqy* holder)
    {
        uint value = (uint)(*(int*)((nint)holder + 4));
        if (value != 0u)
        {
            pgc(value);
        }
    }

    internal static unsafe std.apr* InitTabIterator(std.apr* iterator, std._Exact_args_t exactArgs, Tab* tab)
    {
        *(int*)iterator = (int)tab;
        // The exactArgs tag only selects this overload. The iterator is just the tab pointer
        // stored as a 32-bit value.
        return iterator;
    }

    internal static unsafe std.apu* InitTabsContainerIterator(std.apu* iterator, std._Exact_args_t exactArgs, TabsContainer* container)
    {
        *(int*)iterator = (int)container;
        // Same as InitTabIterator, for a container pointer.
        return iterator;
    }

    /// <summary>
    /// The logical index picks the alternative. A negative internal index means the value sits
    /// behind a heap holder, which DestroyTabHolder and DestroyTabsContainerHolder destroy and free. A non-negative index means it is
    /// stored in place and is only destroyed.
    /// </summary>
    internal static unsafe void DestroyAlternative(int internalWhich, int logicalWhich, boost.detail.variant.destroyer* visitor, void* storage, boost.mpl.cd unusedList, boost.afz.has_fallback_type_ noBackupFlag, boost.mpl.adq* unusedMask, boost.detail.variant.ajm* unusedVoid)
    {
        switch (logicalWhich)
        {
            // Alternative 0 is a Tab, destroyed by oic in place or through DestroyTabHolder.
            case 0:
                if (internalWhich >= 0)
                    oic((Tab*)storage);
                else
                    DestroyTabHolder((boost.detail.variant.ajn*)storage);
                break;
            case 1:
                // Alternative 1 is a TabsContainer, destroyed by nup in place or through
                // DestroyTabsContainerHolder.
                if (internalWhich >= 0)
                    nup((TabsContainer*)storage);
                else
                    DestroyTabsContainerHolder((boost.detail.variant.ajo*)storage);
                break;
            default:
                // Any logical index other than 0 or 1 reaches InvalidAlternative, and the storage
                // is left untouched.
                InvalidAlternative();
                break;
        }
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.ase* counted)
    {
        // No deleter is kept for this counted object, so both deleter queries return null for
        // whatever type is asked.
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.ase* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.ase* counted)
    {
        // The object pointer sits at +12 of the counted block. The Delete overload reached here
        // does nothing when that pointer is null.
        Delete((boost.signals2.detail.aok*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asf* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asf* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asf* counted)
    {
        // Same pattern; only the pointee type at +12 and the Delete overload it reaches differ.
        Delete((boost.signals2.detail.aoi*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asg* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asg* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asg* counted)
    {
        Delete((boost.signals2.detail.aog*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.ash* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.ash* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.ash* counted)
    {
        Delete((boost.signals2.detail.aoe*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asi* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asi* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asi* counted)
    {
        // These counted blocks hold invocation states, so disposal goes through
        // DeleteInvocationState rather than Delete.
        DeleteInvocationState((boost.signals2.detail.aoc.invocation_state*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asj* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asj* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asj* counted)
    {
        DeleteInvocationState((boost.signals2.detail.aob.invocation_state*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.ask* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.ask* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.ask* counted)
    {
        DeleteInvocationState((boost.signals2.detail.aoa.invocation_state*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asl* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asl* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asl* counted)
    {
        DeleteInvocationState((boost.signals2.detail.anz.invocation_state*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asm* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asm* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asm* counted)
    {
        Delete((boost.signals2.detail.aoc*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asn* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asn* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asn* counted)
    {
        Delete((boost.signals2.detail.aob*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.aso* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.aso* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.aso* counted)
    {
        Delete((boost.signals2.detail.aoa*)*(int*)((nint)counted + 12));
    }

    internal static unsafe void* GetUntypedDeleter(boost.detail.asp* counted)
    {
        return null;
    }

    internal static unsafe void* GetDeleter(boost.detail.asp* counted, type_info* type)
    {
        return null;
    }

    internal static unsafe void Dispose(boost.detail.asp* counted)
    {
        Delete((boost.signals2.detail.anz*)*(int*)((nint)counted + 12));
    }

    internal static unsafe std.asc* AbsolutePathsEnd(std.ahf* pair, std.asc* result)
    {
        *(int*)result = *(int*)((nint)pair + 4);
        // The end is the pair's second word, read at +4.
        return result;
    }

    internal static unsafe std.asc* AbsolutePathsBegin(std.ahf* pair, std.asc* result)
    {
        *(int*)result = *(int*)pair;
        // The begin is the pair's first word.
        return result;
    }

    internal static unsafe void Delete(boost.signals2.detail.anz* x)
    {
        // A null pointer is ignored. Otherwise qvt runs on the object first, and then its block is
        // freed as 20 bytes.
        if (x != null)
        {
            qvt(x);
            delete((void*)x, 20u);
        }
    }

    internal static unsafe void Delete(boost.signals2.detail.aoa* x)
    {
        if (x != null)
        {
            qvu(x);
            delete((void*)x, 20u);
        }
    }

    internal static unsafe void Delete(boost.signals2.detail.aob* x)
    {
        if (x != null)
        {
            qvv(x);
            delete((void*)x, 20u);
        }
    }

    internal static unsafe void Delete(boost.signals2.detail.aoc* x)
    {
        if (x != null)
        {
            qvw(x);
            delete((void*)x, 20u);
        }
    }

    internal static unsafe void DeleteInvocationState(boost.signals2.detail.anz.invocation_state* x)
    {
        if (x != null)
        {
            qvx(x);
            // Invocation states are freed as 16-byte blocks after their destroy call.
            delete((void*)x, 16u);
        }
    }

    internal static unsafe void DeleteInvocationState(boost.signals2.detail.aoa.invocation_state* x)
    {
        if (x != null)
        {
            qvy(x);
            delete((void*)x, 16u);
        }
    }

    internal static unsafe void DeleteInvocationState(boost.signals2.detail.aob.invocation_state* x)
    {
        if (x != null)
        {
            qvz(x);
            delete((void*)x, 16u);
        }
    }

    internal static unsafe void DeleteInvocationState(boost.signals2.detail.aoc.invocation_state* x)
    {
        if (x != null)
        {
            qwa(x);
            delete((void*)x, 16u);
        }
    }

    internal static unsafe void Delete(boost.signals2.detail.aoe* x)
    {
        if (x != null)
        {
            qgw(x);
            // These objects are freed as 24-byte blocks after their destroy call.
            delete((void*)x, 24u);
        }
    }

    internal static unsafe void Delete(boost.signals2.detail.aog* x)
    {
        if (x != null)
        {
            qgy(x);
            delete((void*)x, 24u);
        }
    }

    internal static unsafe void Delete(boost.signals2.detail.aoi* x)
    {
        if (x != null)
        {
            qha(x);
            delete((void*)x, 24u);
        }
    }

    internal static unsafe void Delete(boost.signals2.detail.aok* x)
    {
        if (x != null)
        {
            qhc(x);
            delete((void*)x, 24u);
        }
    }

    internal static unsafe void FreeTreeNode(std.apv* tree, std.aqf* node)
    {
        // The allocator lives at tree+4, though DeallocateMapNode never reads it.
        DeallocateMapNode((std.ard*)((nint)tree + 4), node);
    }

    internal static unsafe void FreeUnlinkedNode(std.ang* tree, std.aqf* newNode)
    {
        std.ard* allocator = (std.ard*)((nint)tree + 4);
        // The node's value starts at +16. Its flag at value+4 is cleared exactly as DestroyPair
        // does.
        std.aqd* value = (std.aqd*)((nint)newNode + 16);
        boost.pk* flag = (boost.pk*)((nint)value + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
        // The tree links are not read or changed, so this releases only the node's flag and
        // memory.
        DeallocateMapNode(allocator, newNode);
    }

    internal static unsafe void FreeTreeNode(std.apx* tree, std.aql* node)
    {
        DeallocateMapNode((std.ari*)((nint)tree + 4), node);
    }

    internal static unsafe void FreeUnlinkedNode(std.ani* tree, std.aql* newNode)
    {
        std.ari* allocator = (std.ari*)((nint)tree + 4);
        std.aqj* value = (std.aqj*)((nint)newNode + 16);
        boost.pk* flag = (boost.pk*)((nint)value + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
        DeallocateMapNode(allocator, newNode);
    }

    internal static unsafe void FreeTreeNode(std.apz* tree, std.aqr* node)
    {
        DeallocateMapNode((std.arm*)((nint)tree + 4), node);
    }

    internal static unsafe void FreeUnlinkedNode(std.ank* tree, std.aqr* newNode)
    {
        std.arm* allocator = (std.arm*)((nint)tree + 4);
        std.aqp* value = (std.aqp*)((nint)newNode + 16);
        boost.pk* flag = (boost.pk*)((nint)value + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
        DeallocateMapNode(allocator, newNode);
    }

    internal static unsafe void FreeTreeNode(std.aqb* tree, std.aqx* node)
    {
        DeallocateMapNode((std.arq*)((nint)tree + 4), node);
    }

    internal static unsafe void FreeUnlinkedNode(std.anm* tree, std.aqx* newNode)
    {
        std.arq* allocator = (std.arq*)((nint)tree + 4);
        std.aqv* value = (std.aqv*)((nint)newNode + 16);
        boost.pk* flag = (boost.pk*)((nint)value + 4);
        if (*(byte*)flag != 0)
        {
            *(sbyte*)flag = 0;
        }
        DeallocateMapNode(allocator, newNode);
    }

    internal static unsafe void DestroyTabsContainerHolder(boost.detail.variant.ajo* holder)
    {
        // The holder's first word is the heap pointer; a null one leaves nothing to destroy or
        // free.
        TabsContainer* container = (TabsContainer*)*(int*)holder;
        if (container != null)
        {
            nup(container);
            // nup destroys the container before its 496-byte block is freed.
            delete((void*)container, 496u);
        }
    }

    internal static unsafe void DestroyTabHolder(boost.detail.variant.ajn* holder)
    {
        Tab* tab = (Tab*)*(int*)holder;
        if (tab != null)
        {
            oic(tab);
            // Tabs are destroyed by oic and then freed as 368-byte blocks.
            delete((void*)tab, 368u);
        }
    }

    internal static unsafe std.atu* GroupsEnd(std.kb* vector, std.atu* iterator)
    {
        *(int*)iterator = *(int*)((nint)vector + 4);
        return iterator;
    }

    internal static unsafe std.atu* GroupsBegin(std.kb* vector, std.atu* iterator)
    {
        *(int*)iterator = *(int*)vector;
        return iterator;
    }

    internal static unsafe void GroupsPushBack(std.kb* vector, TabsGroupWindowManager.Group* group)
    {
        uint last = (uint)(*(int*)((nint)vector + 4));
        // There is spare room when the end differs from the capacity end.
        bool hasCapacity = *(int*)((nint)vector + 8) != (int)last;
        if (hasCapacity)
        {
            // qxs builds the new element at the old end. Only then is the end advanced by 32
            // bytes, one element.
            qxs(last, group);
            *(int*)((nint)vector + 4) = *(int*)((nint)vector + 4) + 32;
        }
        else
        {
            // With no room left, qyg receives the vector, the end position and the element.
            qyg(vector, last, group);
        }
    }

    internal static unsafe uint GroupsGrowTo(std.kb* vector, uint _Newsize)
    {
        // Capacity in elements is the byte span divided by 32 (a shift by 5). Example: a span of
        // 320 bytes gives 10.
        uint oldCapacity = (uint)((*(int*)((nint)vector + 8) - *(int*)vector) >> 5);
        uint half = oldCapacity >> 1;
        // 134217727 elements of 32 bytes is the largest count whose byte size fits in 32 bits. If
        // growing by half would pass it, the requested size is returned unchanged.
        if (oldCapacity > 134217727u - half)
        {
            return _Newsize;
        }
        // Growth is by half the current capacity unless the request is larger. Example: capacity
        // 10 gives 15, so a request of 12 yields 15 and a request of 20 yields 20. Capacity 0
        // yields the request itself.
        uint geometric = half + oldCapacity;
        uint result;
        if (geometric >= _Newsize)
        {
            result = geometric;
        }
        else
        {
            result = _Newsize;
        }
        return result;
    }

    internal static unsafe TabsGroupWindowManager.Group* AllocateGroups(std.od* allocator, uint _Count)
    {
        uint size = _Count * 32u;
        // Example: 134217728 elements times 32 wraps to 0 in uint. Any count above the limit is
        // therefore saturated to uint.MaxValue instead of turning into a small wrapped size.
        if (134217727u < _Count)
        {
            size = uint.MaxValue;
        }
        void* memory;
        // Blocks of 4096 bytes or more go through AllocateLargeBlock; smaller ones use plain new.
        if (size >= 4096u)
        {
            memory = AllocateLargeBlock(size);
        }
        else if (size != 0u)
        {
            memory = @new(size);
        }
        else
        {
            // A zero count gives null without calling any allocator.
            memory = null;
        }
        return (TabsGroupWindowManager.Group*)memory;
    }

    internal static unsafe void* DeleteTabsView(TabsView* view, uint flags)
    {
        // qyt always runs; bit 0 of flags decides whether the 168-byte block is also freed.
        qyt(view);
        if ((flags & 1u) != 0u)
        {
            delete((void*)view, 168u);
        }
        // The same address is returned whether or not the block was freed.
        return (void*)view;
    }

    internal static unsafe TabsGroupWindowManager.Group* MoveGroup(TabsGroupWindowManager.Group* group, TabsGroupWindowManager.Group* other)
    {
        // A Group is four 8-byte members at 0, 8, 16 and 24, each moved from other by its own
        // helper.
        qzf((std.ji*)group, (std.ji*)other);
        qyz((std.cn*)((nint)group + 8), (std.cn*)((nint)other + 8));
        qyd((std.xk*)((nint)group + 16), (std.xk*)((nint)other + 16));
        zub((std.jh*)((nint)group + 24), (std.jh*)((nint)other + 24));
        return group;
    }

    internal static unsafe void DestroyDpiScaling(DpiScaling* scaling)
    {
        // The DpiScaling's first word is a GCHandle slot, which FreeVisualRoot frees and zeroes.
        FreeVisualRoot((atz*)scaling);
    }

    internal static unsafe void DestroyTabsViewOwner(std.atx* owner)
    {
        // The view pointer sits at +12 of the owner, and a null one is skipped. The remaining
        // steps match DeleteTabsView with bit 0 set.
        TabsView* view = (TabsView*)*(int*)((nint)owner + 12);
        if (view != null)
        {
            qyt(view);
            delete((void*)view, 168u);
        }
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeVisualRoot(atz* handleRef)
    {
        // The slot holds a GCHandle stored as a 32-bit int, and zeroing it after Free leaves no
        // freed handle value behind. A later call on a zeroed slot makes the GCHandle conversion
        // throw InvalidOperationException.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)handleRef);
        handle.Free();
        *(int*)handleRef = 0;
    }

    [System.Security.SecurityCritical]
    [System.Diagnostics.DebuggerStepThrough]
    internal static unsafe void FreeToolTipEventHandlerRoot(aua* handleRef)
    {
        // Same free-then-zero steps as FreeVisualRoot, for a tooltip handler slot.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)handleRef);
        handle.Free();
        *(int*)handleRef = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeDragEventHandlerRoot(aub* handleRef)
    {
        // Same free-then-zero steps as FreeVisualRoot, for a drag handler slot.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)handleRef);
        handle.Free();
        *(int*)handleRef = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeMouseButtonEventHandlerRoot(auc* handleRef)
    {
        // Same free-then-zero steps as FreeVisualRoot, for a mouse button handler slot.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)handleRef);
        handle.Free();
        *(int*)handleRef = 0;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.Security.SecurityCritical]
    internal static unsafe void FreeRoutedEventHandlerRoot(aud* handleRef)
    {
        // Same free-then-zero steps as FreeVisualRoot, for a routed event handler slot.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)handleRef);
        handle.Free();
        *(int*)handleRef = 0;
    }

    internal static unsafe void qzh(std.atx* owner)
    {
    }

    /// <summary>
    /// No cleanup is performed for this owner type.
    /// </summary>
    internal static unsafe void DestroyNothing(std.aty* owner)
    {
    }

    internal static unsafe std.ji* MoveSharedPointer(std.ji* target, std.ji* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)source = 0;
        *(int*)((nint)source + 4) = 0;
        // Both 32-bit words are copied before the source is zeroed, so after the move only the
        // target holds them.
        return target;
    }

    /// <summary>
    /// Same move rule as MoveSharedPointer: the source ends up empty.
    /// </summary>
    internal static unsafe std.jh* qzk(std.jh* target, std.jh* source)
    {
        *(int*)target = *(int*)source;
        *(int*)((nint)target + 4) = *(int*)((nint)source + 4);
        *(int*)source = 0;
        *(int*)((nint)source + 4) = 0;
        return target;
    }

    internal static unsafe void DestroyGroups(std.aue* range)
    {
        // The loop walks from begin (+0) to end (+4) in 32-byte steps, calling osc on each Group;
        // equal begin and end do nothing. The span must be a whole multiple of 32 bytes for the
        // loop to meet the end.
        TabsGroupWindowManager.Group* end = (TabsGroupWindowManager.Group*)*(int*)((nint)range + 4);
        TabsGroupWindowManager.Group* current = (TabsGroupWindowManager.Group*)*(int*)range;
        while ((nint)current != (nint)end)
        {
            osc(current);
            current = (TabsGroupWindowManager.Group*)((nint)current + 32);
        }
    }

    internal static unsafe void qzo(std.ave* vectorValue)
    {
        // Only reinterprets the pointer and hands it to rbb.
        rbb((std.avn*)vectorValue);
    }

    internal static unsafe void qzp(std.avf* vectorValue)
    {
        // Only reinterprets the pointer and hands it to rbc.
        rbc((std.avo*)vectorValue);
    }

    internal static unsafe System.Windows.Media.Visual GetTabsViewVisual(TabsView* view)
    {
        // The view's first word is passed to GetViewElement; GetView reads that same word as a
        // View pointer.
        return GetViewElement(*(int*)view);
    }

    internal static unsafe View* GetView(TabsView* view)
    {
        return (View*)*(int*)view;
    }

    /// <summary>
    /// Each handler comes from a fixed slot in the view. Detaching in DetachTabsContainerHandlers must use the same
    /// offsets, or handlers stay attached to the control.
    /// </summary>
    internal static unsafe void AttachTabsContainerHandlers(TabsView* view, TabsContainerControl* container)
    {
        // rax, ray, rav and raw build delegates from the slots. Removal later works only when the
        // delegate built at detach time compares equal to the one added here.
        yba(container).MouseDownEx += rax((auc*)((nint)view + 112));
        yba(container).MouseUp += rax((auc*)((nint)view + 116));
        // ybe and ybf supply two separate click sources, wired to slots 132 and 136.
        ybe(container).Click += ray((aud*)((nint)view + 132));
        ybf(container).Click += ray((aud*)((nint)view + 136));
        yba(container).ToolTipOpening += rav((aua*)((nint)view + 140));
        // Drop is enabled so the drag events below fire at all; DetachTabsContainerHandlers does not reset it.
        yba(container).AllowDrop = true;
        yba(container).DragEnter += raw((aub*)((nint)view + 148));
        // The DragOver and DragLeave slots at 156 and 160 are shared with AttachTabControlHandlers, while DragEnter
        // uses its own slot per control kind (148 here, 152 there).
        yba(container).DragOver += raw((aub*)((nint)view + 156));
        yba(container).DragLeave += raw((aub*)((nint)view + 160));
    }

    internal static unsafe void DetachTabsContainerHandlers(TabsView* view, TabsContainerControl* container)
    {
        // Each line undoes the matching attach line. yba, ybe and ybf must return the same objects
        // as when the handlers were added.
        yba(container).MouseDownEx -= rax((auc*)((nint)view + 112));
        yba(container).MouseUp -= rax((auc*)((nint)view + 116));
        ybe(container).Click -= ray((aud*)((nint)view + 132));
        ybf(container).Click -= ray((aud*)((nint)view + 136));
        yba(container).ToolTipOpening -= rav((aua*)((nint)view + 140));
        yba(container).DragEnter -= raw((aub*)((nint)view + 148));
        yba(container).DragOver -= raw((aub*)((nint)view + 156));
        yba(container).DragLeave -= raw((aub*)((nint)view + 160));
    }

    /// <summary>
    /// This mirrors AttachTabsContainerHandlers for a TabControl, using slots 120 to 128, 144 and 152. DetachTabControlHandlers must remove
    /// exactly these.
    /// </summary>
    internal static unsafe void AttachTabControlHandlers(TabsView* view, TabControl* container)
    {
        // Unlike the container, the content control uses its plain MouseDown event rather than
        // MouseDownEx.
        GetContentControl(container).MouseDown += rax((auc*)((nint)view + 120));
        GetContentControl(container).MouseUp += rax((auc*)((nint)view + 124));
        GetExtensionCloseButton(container).Click += ray((aud*)((nint)view + 128));
        GetContentControl(container).ToolTipOpening += rav((aua*)((nint)view + 144));
        GetContentControl(container).DragEnter += raw((aub*)((nint)view + 152));
        GetContentControl(container).DragOver += raw((aub*)((nint)view + 156));
        GetContentControl(container).DragLeave += raw((aub*)((nint)view + 160));
    }

    internal static unsafe void DetachTabControlHandlers(TabsView* view, TabControl* container)
    {
        // Same offsets as AttachTabControlHandlers, line for line.
        GetContentControl(container).MouseDown -= rax((auc*)((nint)view + 120));
        GetContentControl(container).MouseUp -= rax((auc*)((nint)view + 124));
        GetExtensionCloseButton(container).Click -= ray((aud*)((nint)view + 128));
        GetContentControl(container).ToolTipOpening -= rav((aua*)((nint)view + 144));
        GetContentControl(container).DragEnter -= raw((aub*)((nint)view + 152));
        GetContentControl(container).DragOver -= raw((aub*)((nint)view + 156));
        GetContentControl(container).DragLeave -= raw((aub*)((nint)view + 160));
    }

    internal static unsafe void OnTabMouseDown(TabsView* view, object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        try
        {
            // The object at view+4 handles the press, and the event is not marked handled, so it
            // keeps routing. A sender that is not a TabItem throws InvalidCastException, which is
            // caught below like any other exception.
            qey(*(int*)((nint)view + 4), (System.Windows.Controls.TabItem)sender, e);
        }
        catch (System.Exception ex)
        {
            // Exceptions go to handle_unhandled_exception instead of escaping into WPF event
            // dispatch.
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void OnTabMouseUp(TabsView* view, object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        try
        {
            // Middle and right are tested separately. A left release matches neither and leaves
            // Handled unchanged.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Middle)
            {
                qfa(*(int*)((nint)view + 4), (System.Windows.Controls.TabItem)sender);
                e.Handled = true;
            }

            // A right release goes to qfb and is also marked handled.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Right)
            {
                qfb(*(int*)((nint)view + 4), (System.Windows.Controls.TabItem)sender);
                e.Handled = true;
            }
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void OnTabExtensionMouseDown(TabsView* view, object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        try
        {
            qff(*(int*)((nint)view + 4), (System.Windows.Controls.ContentControl)sender, e);
            // Every button press on a tab extension is marked handled once qff returns, unlike
            // OnTabMouseDown.
            e.Handled = true;
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void OnTabExtensionMouseUp(TabsView* view, object sender, System.Windows.Input.MouseButtonEventArgs e)
    {
        try
        {
            // Same button split as OnTabMouseUp, routed to qfh for middle and qfk for right.
            if (e.ChangedButton == System.Windows.Input.MouseButton.Middle)
            {
                qfh(*(int*)((nint)view + 4), (System.Windows.Controls.ContentControl)sender);
                e.Handled = true;
            }

            if (e.ChangedButton == System.Windows.Input.MouseButton.Right)
            {
                qfk(*(int*)((nint)view + 4), (System.Windows.Controls.ContentControl)sender);
                e.Handled = true;
            }
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void OnTabExtensionCloseButtonClick(TabsView* view, object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            // The sender must be a TabExtensionCloseButton; any other type throws in the cast, and
            // the exception is caught.
            qfi(*(int*)((nint)view + 4), (TabsStudio.TabExtensionCloseButton)sender);
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void OnOpenPreviewTabButtonClick(TabsView* view, object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            // The sender must be an OpenPreviewTabButton, and the event is left unhandled.
            qfd(*(int*)((nint)view + 4), (TabsStudio.OpenPreviewTabButton)sender);
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void OnCloseTabButtonClick(TabsView* view, object sender, System.Windows.RoutedEventArgs e)
    {
        try
        {
            // The sender must be a CloseTabButton, and the event is left unhandled.
            qfc(*(int*)((nint)view + 4), (TabsStudio.CloseTabButton)sender);
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void DestroyBind(boost._bi.avg* bind)
    {
        // The bind's list sits at +4 and its storage at +4 within that, so the storage is at
        // bind+8. Example: a bind at 0x100 has its storage at 0x108.
        boost._bi.avh* list = (boost._bi.avh*)((nint)bind + 4);
        boost._bi.avi* storage = (boost._bi.avi*)((nint)list + 4);
        nop((jj*)storage);
    }

    internal static unsafe void DestroyBindList(boost._bi.avh* list)
    {
        boost._bi.avi* storage = (boost._bi.avi*)((nint)list + 4);
        // Same storage offset as DestroyBind, starting one level down.
        nop((jj*)storage);
    }

    internal static unsafe void DestroyBindStorage(boost._bi.avi* storage)
    {
        // All three levels end in the same nop call on the storage.
        nop((jj*)storage);
    }

    internal static unsafe void DestroyBind(boost._bi.avk* bind)
    {
        boost._bi.avl* list = (boost._bi.avl*)((nint)bind + 4);
        boost._bi.avm* storage = (boost._bi.avm*)((nint)list + 4);
        // Same offsets as the first DestroyBind, but here the storage is handed to rat.
        rat((avj*)storage);
    }

    internal static unsafe void DestroyBindList(boost._bi.avl* list)
    {
        boost._bi.avm* storage = (boost._bi.avm*)((nint)list + 4);
        rat((avj*)storage);
    }

    internal static unsafe void DestroyBindStorage(boost._bi.avm* storage)
    {
        rat((avj*)storage);
    }

    internal static unsafe void RefuseDrop(TabsView* view, object sender, System.Windows.DragEventArgs e)
    {
        try
        {
            // Effects None tells the drag source that no drop is allowed here. Handled keeps
            // handlers that skip handled events from changing that.
            e.Effects = System.Windows.DragDropEffects.None;
            e.Handled = true;
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void OnDragLeave(TabsView* view, object sender, System.Windows.DragEventArgs e)
    {
        try
        {
            // On drag leave, the state at +16 is passed to nrl, then the timer at +56 to StopTimer, in
            // that order.
            nrl((std.kv*)((nint)view + 16));
            StopTimer((Timer*)((nint)view + 56));
            // The event is marked handled only after both calls succeed; if either throws, it
            // stays unhandled.
            e.Handled = true;
        }
        catch (System.Exception ex)
        {
            handle_unhandled_exception(ex);
        }
    }

    internal static unsafe void rap(TabsView* view)
    {
        // pui runs only while the int at +52 is nonzero; with zero there, the method does nothing.
        if (*(int*)((nint)view + 52) != 0)
        {
            pui((std.kv*)((nint)view + 16));
        }
    }

    [System.Security.SecuritySafeCritical]
    internal static unsafe System.Windows.Controls.ContentControl GetContentControl(avj* weakReference)
    {
        // The slot's int is turned back into a GCHandle. A null Target casts to null, while a
        // target of another type throws InvalidCastException.
        System.Runtime.InteropServices.GCHandle handle = (System.Runtime.InteropServices.GCHandle)new System.IntPtr(*(int*)weakReference);
        return (System.Windows.Controls.ContentControl)handle.Target;
    }
}
